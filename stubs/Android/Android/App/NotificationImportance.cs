// Stand-in for Android's NotificationImportance values.
namespace Android.App
{
    public enum NotificationImportance
    {
        None = 0,
        Default = 3
    }
}
