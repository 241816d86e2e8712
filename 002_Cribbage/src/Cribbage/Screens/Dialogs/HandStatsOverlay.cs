using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using MonoStrap.MonoStrap.UI;
using Draronor;

namespace Cribbage.Screens.Dialogs
{
    /// <summary>
    /// Whose cards the stats overlay shows.
    /// </summary>
    public enum Hand
    {
        Player,
        Crib,
        Oponent,
    }

    /// <summary>
    /// Overview summarises the hand, and Scoring breaks the points down.
    /// </summary>
    public enum ShowMode
    {
        Overview,
        Scoring,
    }
}
