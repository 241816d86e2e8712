// Stand-in for Amazon's banner ad sizes.
namespace Com.Amazon.Device.Ads
{
    public class AdSize : Java.Lang.Object
    {
        public static readonly AdSize SIZE300x250 = new AdSize(300, 250);
        public static readonly AdSize SIZE600x90 = new AdSize(600, 90);

        AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }
}
