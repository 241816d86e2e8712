// Stand-in for Amazon's ad error.
namespace Com.Amazon.Device.Ads
{
    public class AdError : Java.Lang.Object
    {
    }
}
