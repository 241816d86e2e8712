// Stand-in for Amazon's default ad listener: does nothing unless overridden.
namespace Com.Amazon.Device.Ads
{
    public class DefaultAdListener : Java.Lang.Object, IAdListener
    {
        public virtual void OnAdFailedToLoad(IAd ad, AdError error)
        {
        }
    }
}
