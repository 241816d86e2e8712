// Stand-in for Android's RectF: floating-point edges.
namespace Android.Graphics
{
    public class RectF : Java.Lang.Object
    {
        public RectF()
        {
        }

        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        /// <summary>
        /// Android's copy constructor gives an all-zero rect for null; this one throws
        /// NullReferenceException.
        /// </summary>
        public RectF(RectF r) : this(r.Left, r.Top, r.Right, r.Bottom)
        {
        }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Right { get; set; }

        public float Bottom { get; set; }

        public float Width()
        {
            return Right - Left;
        }

        public float Height()
        {
            return Bottom - Top;
        }

        public override string ToString()
        {
            return "RectF(" + Left + ", " + Top + ", " + Right + ", " + Bottom + ")";
        }
    }
}
