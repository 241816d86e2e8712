// Stand-in for Android's Notification and its Builder: what the notification shows and the intent
// that opening it sends, kept as plain values.
using Android.Content;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        public PendingIntent ContentIntent;

        public string ChannelId { get; private set; }

        public int Icon { get; private set; }

        /// <summary>
        /// Stand-in: the title and text shown.
        /// </summary>
        public string Title { get; private set; }

        public string Text { get; private set; }

        public bool AutoCancel { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetSmallIcon(int icon)
            {
                notification.Icon = icon;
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
                notification.AutoCancel = autoCancel;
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
