namespace Draronor.PushNotifications
{
    /// <summary>
    /// The game's activity, as MonoGame's Android platform keeps it in Game.Activity; the app's
    /// activity sets it when created.
    /// </summary>
    internal static class Game
    {
        public static Android.App.Activity Activity;
    }
}
