namespace Cribbage.GameModel
{
    /// <summary>
    /// Steps of the round animation, roughly in the order they play out.
    /// </summary>
    public enum GameViewAnimationState
    {
        Idle,
        BackCardToCutDeck, // Backcard gets added to the cut deck then the deck transitions to the center of the screen
        MoveCutDeckToTableDeck,
        DealCards, // The dealer alternates dealing cards to the player and opponent
        MoveToCrib,
        Play,
        PlayerGo,
        PlayerNoCards,
        ClearTable,
        ShowHand, // Reveal hand and highlight Run, Fifteen, Flushes + portion of the pair markers
        /// <summary>
        /// The start and count pairs split each tally into a setup step and a ticking step.
        /// </summary>
        StartCountHand1, // Highlight cards 1 and tick the score count
        CountHand1, // Play the score ticking soundFX
        StartCountHand2, // Highlight cards 1 and tick the score count
        CountHand2, // Play the score ticking soundFX
        StartCountCrib, // Highlight cards 1 and tick the score count
        CountCrib, // Play the score ticking soundFX
        EndRound,
        ShowingCoinAnimations,
        ShowingGameOverAnimation,
        EndGame,
        Skunk,
    }
}
