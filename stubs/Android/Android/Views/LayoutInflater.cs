// Stand-in for Android's LayoutInflater: handed to fragments; the app builds its views in code.
namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        internal LayoutInflater()
        {
        }
    }
}
