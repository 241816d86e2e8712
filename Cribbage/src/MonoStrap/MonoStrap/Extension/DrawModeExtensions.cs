using Microsoft.Xna.Framework;
using Draronor;

namespace MonoStrap.MonoStrap.Extension
{
    /// <summary>
    /// Positions laid out in a virtual area, moved by the DrawMode's padding toward an edge or
    /// corner so they keep to the visible window's edges whatever its aspect.
    /// </summary>
    public static class DrawModeExtensions
    {
        public static Vector2 SnapToTopDrawMode(this Vector2 position, DrawMode mode)
        {
            return position + new Vector2(0, -mode.PaddingHeight);
        }

        public static Vector2 SnapToBottomDrawMode(this Vector2 position, DrawMode mode)
        {
            return position + new Vector2(0, mode.PaddingHeight);
        }

        public static Vector2 SnapToRightDrawMode(this Vector2 position, DrawMode mode)
        {
            return position + new Vector2(mode.PaddingWidth, 0);
        }

        public static Vector2 SnapToLeftBottomDrawMode(this Vector2 position, DrawMode mode)
        {
            return position + new Vector2(-mode.PaddingWidth, mode.PaddingHeight);
        }

        public static Vector2 SnapToRightTopDrawMode(this Vector2 position, DrawMode mode)
        {
            return position + new Vector2(mode.PaddingWidth, -mode.PaddingHeight);
        }

        public static Vector2 AddY(this Vector2 position, float y)
        {
            return new Vector2(position.X, position.Y + y);
        }

        /// <summary>
        /// The left part of the rectangle, percent (0 to 1) of its width.
        /// </summary>
        public static Rectangle GetProgressionWidth(this Rectangle rectangle, float percent)
        {
            return new Rectangle(rectangle.X, rectangle.Y, (int)(rectangle.Width * MathHelper.Clamp(percent, 0f, 1f)), rectangle.Height);
        }

        public static bool IsLandscapeMode(this DraronorGameComponent component, DrawMode landscape)
        {
            return component.DrawMode == landscape;
        }
    }
}
