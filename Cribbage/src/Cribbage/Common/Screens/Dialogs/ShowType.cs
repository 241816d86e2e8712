/*
 * Names three kinds of item to show: card, background and board.
 */
namespace Cribbage.Common.Screens.Dialogs
{
    public enum ShowType
    {
        CARD,
        BACKGROUND,
        BOARD,
    }
}
