/*
 * Enumerations shared by the game core: card placement, per-player turn state, scoring event
 * kinds, suit colours and the table's phase sequence.
 */
namespace GameCore
{
    public enum PlacmentType
    {
        Deck,
        Hand,
        Crib,
        Table
    }

    public enum PlayerState
    {
        Idle,
        CanMove,
        Go,
        NoCards
    }

    public enum ResultMoveScoreType
    {
        Pair,
        Triple,
        Quads,
        Straight,
        Count15,
        Count31,
        AddLastCard,
        HisHeels,
        CardFlush4,
        CardFlush5,
        HisNobs,
        Cards15
    }

    public enum SuitColor
    {
        Red,
        Black
    }

    /// <summary>
    /// Table saves this state as its int value and Load casts it back, so reordering the members
    /// changes how existing saves load.
    /// </summary>
    public enum TableState
    {
        Init,
        ChoosePlayer,
        DealCards,
        MoveToCrib,
        SetGameDeck,
        Play,
        Got31Scores,
        ShowHand,
        ShowCribbage,
        EndGame
    }
}
