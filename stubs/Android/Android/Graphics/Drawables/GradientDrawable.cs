// Stand-in for Android's GradientDrawable: a shape filled with a colour gradient and outlined by a
// stroke; it keeps its colours, shape, corner radius and stroke.
namespace Android.Graphics.Drawables
{
    public class GradientDrawable : Drawable
    {
        readonly int[] colors;

        public GradientDrawable(Orientation orientation, int[] colors)
        {
            GradientOrientation = orientation;
            this.colors = colors;
        }

        public Orientation GradientOrientation { get; private set; }

        public ShapeType Shape { get; private set; }

        public float CornerRadius { get; private set; }

        public int StrokeWidth { get; private set; }

        public Color StrokeColor { get; private set; }

        public int[] GetColors()
        {
            return (int[])colors.Clone();
        }

        public void SetShape(ShapeType shape)
        {
            Shape = shape;
        }

        public void SetCornerRadius(float radius)
        {
            CornerRadius = radius;
        }

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }

        public enum Orientation
        {
            TopBottom,
            BottomTop,
            LeftRight,
            RightLeft
        }
    }
}
