// Stand-in for Android's View: a plain object that keeps its state; nothing is drawn.
using Android.Content;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }
    }
}
