/*
 * Internal response kinds; Unknown comes first, so it is the default value 0.
 */
namespace WombatXamarin
{
    internal enum ResponseType
    {
        Unknown,
        Fallback,
        AdsHidden,
        StandardWPBanner,
        FallbackToStandardWPBanner
    }
}
