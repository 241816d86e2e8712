// Stand-in for Amazon's banner ad view: there is no ad network here, so every load fails and the
// listener hears of it, as it would when no ad is available.
using Android.App;
using Android.Views;

namespace Com.Amazon.Device.Ads
{
    public class AdLayout : ViewGroup, IAd
    {
        IAdListener listener;

        public AdLayout(Activity activity, AdSize adSize) : base(activity)
        {
        }

        public bool IsDestroyed { get; private set; }

        public void SetListener(IAdListener adListener)
        {
            listener = adListener;
        }

        public bool LoadAd()
        {
            if (IsDestroyed)
            {
                return false;
            }
            listener?.OnAdFailedToLoad(this, new AdError());
            return true;
        }

        public void Destroy()
        {
            IsDestroyed = true;
        }
    }
}
