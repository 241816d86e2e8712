// Stand-in for Android's ColorDrawable: a plain colour; nothing is drawn.
namespace Android.Graphics.Drawables
{
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(int color)
        {
        }
    }
}
