/*
 * Card group view built over a new CardGroup; NewRound clears its Cards collection.
 */
using GameCore;

namespace Cribbage.GameModel.View
{
    public class PlayerView : CardGroupView
    {
        public PlayerView(GameModelUI gameModel) : base(gameModel, new CardGroup())
        {
        }

        public void NewRound()
        {
            Cards.Clear();
        }
    }
}
