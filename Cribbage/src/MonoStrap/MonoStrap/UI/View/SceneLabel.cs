using Microsoft.Xna.Framework;
using Draronor;

namespace MonoStrap.MonoStrap.UI.View
{
    /// <summary>
    /// A node that draws one line of text centred on its Position, fitted into a box the size of
    /// Bounds (whose location, if any, offsets the box).
    /// </summary>
    public class SceneLabel : SceneNode
    {
        public string Text { get; set; }
        public Rectangle Bounds;
        public BMFont Font;
        public Color Color = Color.White;

        public SceneLabel(string text, Vector2 position, Rectangle bounds, BMFont font)
        {
            Text = text;
            Position = position;
            Bounds = bounds;
            Font = font;
        }

        public override void Draw(DraronorSpriteBatch batch)
        {
            if (Font != null && !string.IsNullOrEmpty(Text))
            {
                var center = Position + DrawModeOffset + Bounds.Location.ToVector2();
                var box = new Rectangle((int)(center.X - Bounds.Width / 2f), (int)(center.Y - Bounds.Height / 2f), Bounds.Width, Bounds.Height);
                batch.DrawWrappedString(Text, box, FontMode.Center, VerticalAlign.Center, Color * Opacity, false, Font);
            }
            base.Draw(batch);
        }
    }
}
