// Stand-in for Android's BitmapDrawable: shows a bitmap at its size.
namespace Android.Graphics.Drawables
{
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }

        public override int IntrinsicWidth
        {
            get { return Bitmap.Width; }
        }

        public override int IntrinsicHeight
        {
            get { return Bitmap.Height; }
        }
    }
}
