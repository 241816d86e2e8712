// Stand-in for Android's FragmentManager: creates and destroys the views of an activity's fragments.
using Android.Views;

namespace Android.App
{
    public class FragmentManager : Java.Lang.Object
    {
        internal void Add(Fragment fragment, ViewGroup container)
        {
            fragment.Activity = container.Context as Activity;
            // Runs OnCreateView at once here; Android does it later, when the fragment transaction
            // executes.
            fragment.View = fragment.OnCreateView(new LayoutInflater(), container, null);
            if (fragment.View != null)
            {
                container.AddView(fragment.View);
            }
        }

        internal void Remove(Fragment fragment, ViewGroup container)
        {
            if (fragment.View != null)
            {
                container.RemoveView(fragment.View);
            }
            fragment.OnDestroyView();
            fragment.View = null;
        }
    }
}
