// Stand-in for the support library's FragmentStatePagerAdapter: each page is a fragment whose view
// is made when the page is shown and destroyed when it is left.
using Android.App;
using Android.Support.V4.View;
using Android.Views;

namespace Android.Support.V13.App
{
    public abstract class FragmentStatePagerAdapter : PagerAdapter
    {
        readonly FragmentManager fragmentManager;

        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
            fragmentManager = fm;
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            Fragment fragment = GetItem(position);
            fragmentManager.Add(fragment, container);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object item)
        {
            fragmentManager.Remove((Fragment)item, container);
        }
    }
}
