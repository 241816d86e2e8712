// Stand-in for Android's ColorDrawable: a plain colour.
namespace Android.Graphics.Drawables
{
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(int color)
        {
            Color = new Color(color);
        }

        public Color Color { get; private set; }
    }
}
