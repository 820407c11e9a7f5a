/*
 * Screen orientations an ad may be shown in, including one covering all orientations.
 */
namespace AdColony
{
    public enum AdOrientationType
    {
        AdColonyOrientationPortrait,
        AdColonyOrientationLandscape,
        AdColonyOrientationAll
    }
}
