namespace WombatXamarin
{
    /// <summary>
    /// Explicit values are set. Keep them stable.
    /// </summary>
    public enum WombatMode
    {
        SessionTracking = 0,
        Advertising = 1,
    };
}
