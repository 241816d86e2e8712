namespace GameCore
{
    /// <summary>
    /// Who counts the hands at the show: the game itself, or the player.
    /// </summary>
    public enum ScoringMode
    {
        Automatic,
        Manual,
    }
}
