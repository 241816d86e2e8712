// Stand-in for the support library's PagerAdapter: makes and removes a pager's pages.
using Android.Views;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            return null;
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object item)
        {
        }
    }
}
