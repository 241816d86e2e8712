// Stand-in for Android's GradientDrawable: a shape filled with a colour gradient and outlined by a
// stroke; it keeps its colours and its stroke's colour (nothing is drawn).
namespace Android.Graphics.Drawables
{
    public class GradientDrawable : Drawable
    {
        readonly int[] colors;

        public GradientDrawable(Orientation orientation, int[] colors)
        {
            this.colors = colors;
        }

        public Color StrokeColor { get; private set; }

        public int[] GetColors()
        {
            return (int[])colors.Clone();
        }

        public void SetShape(ShapeType shape)
        {
        }

        public void SetCornerRadius(float radius)
        {
        }

        public void SetStroke(int width, Color color)
        {
            StrokeColor = color;
        }

        public enum Orientation
        {
            TopBottom
        }
    }
}
