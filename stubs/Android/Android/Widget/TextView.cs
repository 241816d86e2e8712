// Stand-in for Android's TextView: keeps its text, size, colour, gravity and typeface.
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = "";

        public float TextSize { get; set; } = 14f;

        public GravityFlags Gravity { get; set; }

        public TextPaint Paint { get; } = new TextPaint();

        public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();

        public Typeface Typeface { get; private set; }

        public TypefaceStyle TypefaceStyle { get; private set; }

        public void SetText(int resid)
        {
            Text = Context.Resources.GetString(resid);
        }

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color.ToArgb();
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
            TypefaceStyle = style;
        }
    }
}
