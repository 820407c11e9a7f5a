/*
 * Kinds of ad zone: interstitial, banner or native.
 */
namespace AdColony
{
    public enum AdZoneType
    {
        AdColonyZoneTypeInterstitial,
        AdColonyZoneTypeBanner,
        AdColonyZoneTypeNative
    }
}
