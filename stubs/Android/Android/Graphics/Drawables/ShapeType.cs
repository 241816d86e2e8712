// Stand-in for Android's GradientDrawable shapes.
namespace Android.Graphics.Drawables
{
    public enum ShapeType
    {
        Rectangle = 0
    }
}
