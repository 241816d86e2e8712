// Stand-in for Amazon's ad error.
namespace Com.Amazon.Device.Ads
{
    public class AdError : Java.Lang.Object
    {
        public AdError(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
