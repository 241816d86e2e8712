// Stand-in for Android's Paint: its text size, and text bounds estimated from it (no font is
// loaded: each character is taken as 0.55 of the size wide, the line as 0.7 of it high).
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        public float TextSize { get; set; } = 12f;

        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            int width = (int)System.Math.Ceiling((end - start) * TextSize * 0.55f);
            int height = (int)System.Math.Ceiling(TextSize * 0.7f);
            bounds.Set(0, -height, width, 0);
        }
    }
}
