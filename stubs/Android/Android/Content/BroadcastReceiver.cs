// Stand-in for Android's BroadcastReceiver: the app's handler of system broadcasts.
namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
