// Stand-in for Android's Context: what the app's code reads from its host.
namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
    }
}
