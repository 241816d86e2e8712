using System;
using System.Threading;
using Android.App;
using Android.Content;

namespace Draronor.PushNotifications
{
    /// <summary>
    /// Builds and posts one notification: its channel, the intent that opening it starts (an
    /// activity, with extras), its icon, title and text. Each notification gets an id of its own,
    /// so a new one does not replace the last.
    /// </summary>
    public class NotificationHelper
    {
        static int lastNotificationId;

        readonly Context context;
        readonly NotificationManager manager;
        string channelId = DraronorFirebaseMessagingReceiverBase<Activity>.ChannelId;
        Intent intent;
        int icon;
        string title;
        string content;

        public NotificationHelper(Context context)
        {
            this.context = context;
            manager = NotificationManager.FromContext(context);
        }

        public NotificationHelper CreateChannel(string name)
        {
            manager.CreateNotificationChannel(new NotificationChannel(channelId, name, NotificationImportance.Default));
            return this;
        }

        public NotificationHelper CreateIntent(Type activity)
        {
            intent = new Intent(context, activity);
            return this;
        }

        public NotificationHelper PutIntentExtra(string key, string value)
        {
            intent.PutExtra(key, value);
            return this;
        }

        public NotificationHelper SetIcon(int icon)
        {
            this.icon = icon;
            return this;
        }

        public NotificationHelper SetTitle(string title)
        {
            this.title = title;
            return this;
        }

        public NotificationHelper SetContent(string content)
        {
            this.content = content;
            return this;
        }

        /// <summary>
        /// Posts the notification; it goes away once opened.
        /// </summary>
        public void Notify()
        {
            int id = Interlocked.Increment(ref lastNotificationId);
            Notification.Builder builder = new Notification.Builder(context, channelId)
                .SetSmallIcon(icon)
                .SetContentTitle(title)
                .SetContentText(content)
                .SetAutoCancel(true);
            if (intent != null)
            {
                builder.SetContentIntent(PendingIntent.GetActivity(context, id, intent, PendingIntentFlags.OneShot | PendingIntentFlags.Immutable));
            }
            manager.Notify(id, builder.Build());
        }
    }
}
