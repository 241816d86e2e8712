// Stand-in for Android's DisplayMetrics: a fixed landscape screen of 1280x720 at density 1.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1f;

        public int WidthPixels { get; set; } = 1280;

        public int HeightPixels { get; set; } = 720;
    }
}
