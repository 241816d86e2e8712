// Stand-in for Android's PendingIntent: an intent that another party (here, the notification) sends
// later on the app's behalf, kept as it was given.
using Android.Content;

namespace Android.App
{
    public class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent)
        {
            Intent = intent;
        }

        /// <summary>
        /// Stand-in: the intent this sends.
        /// </summary>
        public Intent Intent { get; private set; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent);
        }
    }
}
