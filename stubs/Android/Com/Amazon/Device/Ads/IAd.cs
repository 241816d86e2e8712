// Stand-in for Amazon's ad unit interface.
namespace Com.Amazon.Device.Ads
{
    public interface IAd
    {
    }
}
