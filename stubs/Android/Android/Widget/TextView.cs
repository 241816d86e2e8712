// Stand-in for Android's TextView: keeps its text, size and gravity; colour and typeface are not kept.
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

        public void SetText(int resid)
        {
            Text = Context.Resources.GetString(resid);
        }

        public void SetTextColor(Color color)
        {
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
        }
    }
}
