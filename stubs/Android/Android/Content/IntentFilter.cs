// Stand-in for Android's IntentFilter: the actions a receiver listens to (no broadcast is sent here).
namespace Android.Content
{
    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action)
        {
        }

        public void AddAction(string action)
        {
        }
    }
}
