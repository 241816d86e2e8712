// Stand-in for Android's NotificationChannel: its id, name and importance.
namespace Android.App
{
    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; private set; }

        public string Name { get; private set; }

        public NotificationImportance Importance { get; private set; }
    }
}
