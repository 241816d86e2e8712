// Stand-in for Amazon's ad listener interface.
namespace Com.Amazon.Device.Ads
{
    public interface IAdListener
    {
        void OnAdFailedToLoad(IAd ad, AdError error);
    }
}
