// Stand-in for Android's Window: takes the features and flags the activity asks for.
namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        public bool RequestFeature(WindowFeatures featureId)
        {
            return true;
        }

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
        }
    }
}
