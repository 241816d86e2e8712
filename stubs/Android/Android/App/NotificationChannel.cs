// Stand-in for Android's NotificationChannel: the channel a notification is posted on (channels are not kept).
namespace Android.App
{
    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
        }
    }
}
