/*
 * Static wrappers that pass through to the instance methods of a DraronorSpriteBatch they are
 * handed, plus two helpers that build a rectangle from its center.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Draronor
{
    /// <summary>
    /// Static forms of the batch helpers, for code that draws through a batch it is handed.
    /// </summary>
    public static class DrawHelper
    {
        public static Rectangle CenterRect(int centerX, int centerY, int width, int height)
        {
            // Integer division rounds each half-size down. For center (100, 50), width 31 and
            // height 20, the result is left 85 and top 40.
            return new Rectangle(centerX - width / 2, centerY - height / 2, width, height);
        }

        public static Rectangle CenterRect(Vector2 center, int width, int height)
        {
            // The casts truncate, so a center of 10.7 is treated as 10.
            return CenterRect((int)center.X, (int)center.Y, width, height);
        }

        public static void DrawAssetCentered(DraronorSpriteBatch batch, Texture2D texture, Vector2 pos, float scale, Color color)
        {
            batch.DrawAssetCentered(texture, pos, color, scale);
        }

        public static void DrawWrappedString(DraronorSpriteBatch batch, string text, Rectangle bounds, string fontAssetName, bool multiline, FontMode fontMode)
        {
            // This form always draws the text in white.
            batch.DrawWrappedString(text, bounds, fontAssetName, multiline, fontMode, Color.White);
        }
    }
}
