using Microsoft.Xna.Framework;

namespace Draronor
{
    /// <summary>
    /// One text of a group drawn by DraronorSpriteBatch.DrawWrappedString(BMFont, calls) at one
    /// shared scale. A null Font uses the font passed with the group.
    /// </summary>
    public class WrappedTextCall
    {
        public string Text;
        public Rectangle Bounds;
        public FontMode FontMode;
        public VerticalAlign VerticalAlign;
        public Color Color;
        public bool Multiline;
        public BMFont Font;

        public WrappedTextCall(string text, Rectangle bounds, FontMode fontMode, VerticalAlign verticalAlign = VerticalAlign.Center,
            Color? color = null, bool multiline = false, BMFont font = null)
        {
            Text = text;
            Bounds = bounds;
            FontMode = fontMode;
            VerticalAlign = verticalAlign;
            Color = color ?? Color.White;
            Multiline = multiline;
            Font = font;
        }
    }
}
