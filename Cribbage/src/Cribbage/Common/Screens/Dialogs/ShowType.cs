using MonoStrap.MonoStrap.UI;
using MonoStrap.MonoStrap.UI.View;
using Microsoft.Xna.Framework.Input.Touch;
using Draronor;
using Microsoft.Xna.Framework;

namespace Cribbage.Common.Screens.Dialogs
{
    /// <summary>
    /// Which customization category the store screen shows.
    /// </summary>
    public enum ShowType
    {
        CARD,
        BACKGROUND,
        BOARD,
    }
}
