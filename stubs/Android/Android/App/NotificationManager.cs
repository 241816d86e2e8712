// Stand-in for Android's NotificationManager: one per process; it keeps the notifications posted
// (nothing is shown), so the host or a test can read and open them.
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.App
{
    public class NotificationManager : Java.Lang.Object
    {
        static readonly NotificationManager instance = new NotificationManager();

        readonly List<KeyValuePair<int, Notification>> posted = new List<KeyValuePair<int, Notification>>();

        public static NotificationManager FromContext(Context context)
        {
            return instance;
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }

        /// <summary>
        /// Posts the notification under its id, replacing one posted before under the same id.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            lock (posted)
            {
                posted.RemoveAll(p => p.Key == id);
                posted.Add(new KeyValuePair<int, Notification>(id, notification));
            }
            Android.Util.Log.Info("NotificationManager", "notify " + id + ": " + notification.Title);
        }

        /// <summary>
        /// Stand-in: the notifications posted and still showing, oldest first.
        /// </summary>
        public IReadOnlyList<Notification> Posted
        {
            get
            {
                lock (posted)
                {
                    return posted.Select(p => p.Value).ToList();
                }
            }
        }
    }
}
