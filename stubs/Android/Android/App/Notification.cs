// Stand-in for Android's Notification and its Builder: what the notification shows and the intent
// that opening it sends, kept as plain values.
using Android.Content;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        public PendingIntent ContentIntent;

        /// <summary>
        /// Stand-in: the title and text shown.
        /// </summary>
        public string Title { get; private set; }

        public string Text { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId)
            {
            }

            public Builder SetSmallIcon(int icon)
            {
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Notification Build()
            {
                return notification;
            }
        }
    }
}
