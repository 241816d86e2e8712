// Stand-in for Android's Typeface: names a font; none is loaded.
namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
        public static readonly Typeface Default = new Typeface();

        Typeface()
        {
        }
    }
}
