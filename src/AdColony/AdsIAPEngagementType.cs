/*
 * Where an in-app-purchase engagement appears: on the end card or as an overlay.
 */
namespace AdColony
{
    public enum AdsIAPEngagementType
    {
        AdColonyIAPEngagementEndCard,
        AdColonyIAPEngagementOverlay
    }
}
