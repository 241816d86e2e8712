namespace Draronor
{
    /// <summary>
    /// When an asset is loaded: PreLoad before the loading screen shows, Normal during the loading
    /// screen, Demand when a screen asks for it or it is first used.
    /// </summary>
    public enum LoadType
    {
        PreLoad,
        Normal,
        Demand,
    }
}
