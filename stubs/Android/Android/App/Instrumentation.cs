// Stand-in for Android's Instrumentation: how the host calls an activity's life-cycle.
using Android.OS;

namespace Android.App
{
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle)
        {
            activity.PerformCreate(icicle);
        }

        public void CallActivityOnResume(Activity activity)
        {
            activity.PerformResume();
        }

        public void CallActivityOnPause(Activity activity)
        {
            activity.PerformPause();
        }

        public void CallActivityOnDestroy(Activity activity)
        {
            activity.PerformDestroy();
        }
    }
}
