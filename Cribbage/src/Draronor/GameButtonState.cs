/*
 * Eight button states, each pairing clickable or not with one look: normal, grey, highlighted or
 * invisible.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using MonoStrap.MonoStrap.UI;

namespace Draronor
{
    public enum GameButtonState
    {
        ClickableNormal,
        ClickableGrey,
        ClickableHighlighted,
        ClickableInvisible,
        NonClickableNormal,
        NonClickableGrey,
        NonClickableHighlighted,
        NonClickableInvisible,
    }

}
