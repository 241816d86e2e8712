/*
 * Adds a player's scores, name and state to a CardGroup whose Cards act as the current hand. It
 * also keeps a separate list of the cards first dealt. UpdateAllowedMoves fills AllowedMoves with
 * every hand card that can go on the table without passing the round limit, and sets the player's
 * state to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameCore
{
    public class Player : CardGroup
    {                
        public int Index;

        public int RoundScore;
        public int TotalScore;

        public string PlayerName;        

        public PlayerState PlayerState { get; set; }

        public List<Move> AllowedMoves { get; protected set; }
        /// <summary>
        /// Receives the same Card objects as the hand, but removing a card from one list leaves the
        /// other alone.
        /// </summary>
        public List<Card> StartHandCard { get; set; }

        public bool NoCards { get { return Cards.Count == 0; }}
        

        public Player()
            : base()
        {
            AllowedMoves = new List<Move>();
            StartHandCard = new List<Card>();
            PlayerState = PlayerState.Idle;
            RoundScore = 0;
            TotalScore = 0;
        }

        /// <summary>
        /// Resets everything for the round except TotalScore, which carries over.
        /// </summary>
        public void NewRound()
        {
            if(AllowedMoves == null)
                AllowedMoves = new List<Move>();

            StartHandCard.Clear();
            AllowedMoves.Clear();
            Cards.Clear();
            RoundScore = 0;

            PlayerState = PlayerState.Idle;
        }

        public void AddStartHandCard(Card card)
        {
            AddCard(card);
            StartHandCard.Add(card);
        }

        public void RemoveStartHandCard(int index)
        {
            StartHandCard.RemoveAt(index);
        }

        /// <summary>
        /// Rebuilds the list with each hand card that keeps the table total at or below
        /// END_ROUND_VALUE. For example, at a table value of 25 a 6 is allowed (31) and a 7 is not
        /// (32).
        /// </summary>
        public void UpdateAllowedMoves(Table table)
        {
            if (AllowedMoves == null)
                AllowedMoves = new List<Move>();

            AllowedMoves.Clear();

            for (int i = 0; i < Cards.Count; i++)
            {
                var card = GetCardAtIndex(i);
                if (table.Value + card.Value <= GameConst.END_ROUND_VALUE)
                {
                    // The target index is the current table card count, so the card goes at the
                    // end of the table.
                    AllowedMoves.Add(new Move(PlacmentType.Hand, PlacmentType.Table, i, table.TableCards.Cards.Count, Index));
                }
            }
            PlayerState = AllowedMoves.Count > 0 ? PlayerState.CanMove : PlayerState.Go;

            // An empty hand overrides the Go or CanMove state set just above.
            if (NoCards)
                PlayerState = PlayerState.NoCards;
        }

        /// <summary>
        /// Same test as UpdateAllowedMoves, but it leaves AllowedMoves and PlayerState untouched.
        /// </summary>
        public bool HaveAnyMoves(Table table)
        {
            for (int i = 0; i < Cards.Count; i++)
            {
                var card = GetCardAtIndex(i);
                if (table.Value + card.Value <= GameConst.END_ROUND_VALUE)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// RoundScore is not capped, while TotalScore stops at WINNING_SCORE. For example 118 plus
        /// 5 gives 121, not 123.
        /// </summary>
        public void AddScore(int score)
        {
            RoundScore += score;
            TotalScore += score;

            if (TotalScore > GameConst.WINNING_SCORE)
                TotalScore = GameConst.WINNING_SCORE;
        }

        public void SetState(PlayerState state)
        {
            PlayerState = state;
        }
    }
}
