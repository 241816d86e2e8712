// Stand-in for Android's Bitmap: an image's size and pixel format; no pixels are kept.
namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        readonly Config config;

        internal Bitmap(int width, int height, Config config)
        {
            Width = width;
            Height = height;
            this.config = config;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool IsRecycled { get; private set; }

        public Config GetConfig()
        {
            return config;
        }

        public void Recycle()
        {
            IsRecycled = true;
        }

        /// <summary>
        /// Android throws IllegalArgumentException for a width or height of 0 or less; this stub
        /// accepts any size, negative ones included.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(width, height, config);
        }

        public sealed class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config();
            public static readonly Config Rgb565 = new Config();

            Config()
            {
            }
        }
    }
}
