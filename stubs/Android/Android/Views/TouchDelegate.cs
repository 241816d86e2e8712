// Stand-in for Android's TouchDelegate: hands touches inside its bounds to another view.
using Android.Graphics;

namespace Android.Views
{
    public class TouchDelegate : Java.Lang.Object
    {
        public TouchDelegate(Rect bounds, View delegateView)
        {
            Bounds = bounds;
            DelegateView = delegateView;
        }

        public Rect Bounds { get; private set; }

        public View DelegateView { get; private set; }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // Tested per event; Android decides per gesture at touch down.
            if (!Bounds.Contains((int)e.GetX(), (int)e.GetY()))
            {
                return false;
            }
            return DelegateView.DispatchTouchEvent(e);
        }
    }
}
