using Android.App;

namespace Cribbage
{
    /// <summary>
    /// The host's part of the start, as Android does it: create the activity, take it through its
    /// life-cycle, and run the game's window between resume and pause.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var activity = new MainActivity();
            var instrumentation = new Instrumentation();
            instrumentation.CallActivityOnCreate(activity, null);
            instrumentation.CallActivityOnResume(activity);
            // Android's view drives the game's frames; here the window does, until it is closed.
            activity.Game.Run();
            instrumentation.CallActivityOnPause(activity);
            instrumentation.CallActivityOnDestroy(activity);
        }
    }
}
