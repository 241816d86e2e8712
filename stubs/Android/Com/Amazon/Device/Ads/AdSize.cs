// Stand-in for Amazon's banner ad sizes.
namespace Com.Amazon.Device.Ads
{
    public class AdSize : Java.Lang.Object
    {
        public static readonly AdSize SIZE300x250 = new AdSize();
        public static readonly AdSize SIZE600x90 = new AdSize();

        AdSize()
        {
        }
    }
}
