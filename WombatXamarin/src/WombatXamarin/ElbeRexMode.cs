/*
 * Two modes with fixed values: session tracking is 0 and advertising is 1.
 */
namespace WombatXamarin
{
    public enum ElbeRexMode
    {
        SessionTracking = 0,
        Advertising = 1,
    };
}
