/*
 * Anchor choices for drawing: none, one of four edges, or one of four corners.
 */
using Microsoft.Xna.Framework;

namespace MonoStrap.MonoStrap.UI.View
{
    public enum DrawModeAnchror
    {
        None,

        Top,
        Left,
        Right,
        Bottom,

        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
