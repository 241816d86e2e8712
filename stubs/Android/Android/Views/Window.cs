// Stand-in for Android's Window: keeps the features and flags the activity asks for.
namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        public WindowFeatures Features { get; private set; }

        public WindowManagerFlags Flags { get; private set; }

        public bool RequestFeature(WindowFeatures featureId)
        {
            Features |= featureId;
            return true;
        }

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
            Flags = (Flags & ~mask) | (flags & mask);
        }
    }
}
