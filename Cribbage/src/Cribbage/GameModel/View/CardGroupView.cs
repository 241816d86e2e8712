/*
 * Lays out and draws the CardView objects for one CardGroup, computing each card's screen position
 * around the group's Position. The constructor builds a view for each card in the group, and each
 * view records its list slot as CardIndex. The Resfresh variants then place the cards in a centred
 * overlapping row, in two portrait rows, stacked on one spot, or tweened into place. Draw renders
 * the cards in list order, and GetClickedCard scans the same order, so the card drawn last, which
 * sits on top, wins a hit test.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Draronor;
using Cribbage.GameModel;
using GameCore;
using MonoStrap.MonoStrap.UI.View;

namespace Cribbage.GameModel.View
{
    public class CardGroupView : SceneNode
    {
        public GameModelUI GameModel;

        public CardGroup CardGroup;

        public List<CardView> Cards;

        /// <summary>
        /// Added to the x of several landscape anchor points, shifting them 50 px to the right.
        /// </summary>
        public static int BANNER_OFFSET = 50;

        /// <summary>
        /// Cards whose CardIndex is at least this value wrap onto a second row, 230 px lower, in
        /// portrait layouts.
        /// </summary>
        public static int HALF_CARDS_NUMBER = 26;

        public static int CARDS_OVERLAP_SPACE = 20;

        public static int CARDS_CRIB_OVERLAP_SPACE = 22;

        public static int CARD_WIDTH = 150;

        public static int CARDS_SPACE = 5;

        public static Vector2 LANDSCAPE_CUT_DECK = new Vector2(800 + BANNER_OFFSET, 500);

        public static Vector2 PORTRAIT_CUT_DECK = new Vector2(480, 780);

        public static Vector2 LANDSCAPE_CRIB_DECK = new Vector2(1094 + BANNER_OFFSET, 500);

        public static Vector2 LANDSCAPE_CARDS_DECK = new Vector2(489 + BANNER_OFFSET, 500);

        public static Vector2 PORTRAIT_CRIB_DECK = new Vector2(584, 880);

        public static Vector2 PORTRAIT_CARDS_DECK = new Vector2(97, 880);

        public static Vector2 LANDSCAPE_TABLE_DECK = new Vector2(865 + BANNER_OFFSET, 500);

        public static Vector2 PORTRAIT_TABLE_DECK = new Vector2(418, 880);

        public static Vector2 LANDSCAPE_PLAYER1_DECK = new Vector2(800 + BANNER_OFFSET, 850);

        public static Vector2 LANDSCAPE_PLAYER2_DECK = new Vector2(800 + BANNER_OFFSET, 150);

        public static Vector2 PORTRAIT_PLAYER1_DECK = new Vector2(480, 1485);

        public static Vector2 PORTRAIT_PLAYER2_DECK = new Vector2(480, 570);

        public CardGroupView(GameModelUI gameModel, CardGroup cardGroup)
        {
            GameModel = gameModel;

            CardGroup = cardGroup;

            Cards = new List<CardView>();

            AddCards(CardGroup.Cards.ToArray());

            Resfresh(false);
        }

        public void AddCards(params Card[] cards)
        {
            foreach (var card in cards)
            {
                AddCard(card);
            }
        }

        /// <summary>
        /// CardIndex is the list slot at the time the card is added; AddCardView keeps whatever
        /// index the view already carries.
        /// </summary>
        public CardView AddCard(Card card)
        {
            CardView cardView = new CardView(card);

            Cards.Add(cardView);

            cardView.CardIndex = Cards.Count - 1;
            return cardView;
        }

		public void AddCardView(CardView cardView)
		{
            Cards.Add(cardView);
		}

		/// <summary>
		/// Portrait example with overlap 20 and scale 1: the width is fixed at 26*20+20=540, so
		/// index 0 sits at X-250, index 25 at X+250, and CardIndex 30 folds to index 4 at X-170 on
		/// the lower row. The landscape branch spaces cards by CardIndex across the current card
		/// count and copies the group's Scale, halving it when Use2xCardAssets is set; the portrait
		/// branch leaves Scale unchanged.
		/// </summary>
		public void Resfresh(bool isPortrait = false)
        {
            if(isPortrait)
            {
                for (int i = 0; i < Cards.Count; i++)
                {
                    int index = Cards[i].CardIndex;
                    if (index >= HALF_CARDS_NUMBER)
                    {
                        index -= HALF_CARDS_NUMBER;
                    }
                    Cards[i].SetCardName();
                    Cards[i].Position = GetPositionForIndexInDeck(index, (int)(CARDS_OVERLAP_SPACE * Scale.X), HALF_CARDS_NUMBER);

                    
                    if (Cards[i].CardIndex >= HALF_CARDS_NUMBER)
                    {
                        Cards[i].Position = new Vector2(Cards[i].Position.X, Cards[i].Position.Y + 230);
                    }
                }
            }
            else
            {
                for (int i = 0; i < Cards.Count; i++)
                {
                    int index = Cards[i].CardIndex;

                    Cards[i].SetCardName();
                    Cards[i].Position = GetPositionForIndexInDeck(index, (int)(CARDS_OVERLAP_SPACE * Scale.X));
                    Cards[i].Scale = Scale;
                    if(CribbageGame.Use2xCardAssets)
                    {
                        Cards[i].Scale *= 0.5f;
                    }
                }
            }
        }

        /// <summary>
        /// Positions here come from the list order, not from CardIndex; animated moves take 0.5 s.
        /// </summary>
        public void Resfresh(int overlap, bool animation = true)
        {
            for (int i = 0; i < Cards.Count; i++)
            {
                if (animation)
                {
                    Cards[i].Move(GetPositionForIndexInDeck(i, overlap), 0.5f, 0, null);
                }
                else
                {
                    Cards[i].Position = GetPositionForIndexInDeck(i, overlap);
                }
            }
        }

        /// <summary>
        /// Animated cards tween to the centred layout, while unanimated cards snap to
        /// GetOrderPosition, which runs leftwards from Position.
        /// </summary>
        public void ReverseResfresh(int overlap, bool animation)
        {
            int index = 0;
            for (int i = 0; i < Cards.Count; i++)
            {
                if (animation)
                {
                    Cards[i].Move(GetPositionForIndexInDeck(index, overlap), 0.5f, 0, null);
                }
                else
                {
                    Cards[i].Position = GetOrderPosition(index, overlap);
                }

                index++;
            }
        }

        public void ResfreshOneDeck()
        {
            for (int i = 0; i < Cards.Count; i++)
            {
                Cards[i].Position = Position;
            }
        }

        /// <summary>
        /// Index 0 lands at X-overlap, and index 2 with overlap 20 lands at X-60.
        /// </summary>
        public Vector2 GetOrderPosition(int index, int overlap)
        {
            Vector2 pos = new Vector2(Position.X, Position.Y);
            pos -= new Vector2(overlap + index * overlap, 0);
            return pos;
        }
        
        /// <summary>
        /// The row is (count+1)*overlap wide and centred on Position; with 6 cards and overlap 20,
        /// index 0 sits at X-50 and index 5 at X+50. Dividing by 2f keeps odd widths from being
        /// truncated.
        /// </summary>
        public Vector2 GetPositionForIndexInDeck(int index, int overlap)
        {
            int totalWidth = (Cards.Count * overlap) + overlap;

            Vector2 pos = new Vector2(Position.X - (totalWidth / 2f), Position.Y);

            pos += new Vector2(overlap + index * overlap, 0);
            return pos;
        }

        /// <summary>
        /// Runs rightwards from Position with a 1 px extra gap per card: index 3 with overlap 22
        /// gives X+69.
        /// </summary>
        public Vector2 GetPositionForCrib(int index, int overlap)
        {
            int x = index * overlap + index;

            Vector2 pos = new Vector2(Position.X + x, Position.Y);
          
            return pos;
        }

        

        /// <summary>
        /// Same two-row arithmetic as the portrait branch of Resfresh, taking the raw index instead
        /// of CardIndex.
        /// </summary>
        public Vector2 GetPositionForPortraitCutDeck(int index, int overlap)
        {
            int totalWidth = (HALF_CARDS_NUMBER * overlap) + overlap;

            Vector2 pos = new Vector2(Position.X - (totalWidth / 2f), Position.Y);

            if(index >= HALF_CARDS_NUMBER)
            {
                pos.Y += 230;
                index -= HALF_CARDS_NUMBER;
            }

            pos += new Vector2(overlap + index * overlap, 0);
            return pos;
        }

        public Vector2 GetPositionForIndexInDeck(int index, int overlap, int cardCount)
        {
            int totalWidth = (cardCount * overlap) + overlap;

            Vector2 pos = new Vector2(Position.X - (totalWidth / 2f), Position.Y);

            pos += new Vector2(overlap + index * overlap, 0);
            return pos;
        }

        /// <summary>
        /// Keeps the last match rather than the first, because later cards are drawn over earlier
        /// ones; returns null when no card contains the point.
        /// </summary>
        public CardView GetClickedCard(Vector2 position)
        {
            CardView card = null;
            for (int i = 0; i < Cards.Count; i++)
            {
                CardView cardView = Cards[i];
                if (cardView.GetBoundRectangle().Contains(position))
                {
                    card = cardView;
                }
            }

            return card;
        }

        public override void Draw(DraronorSpriteBatch batch)
        {
            base.Draw(batch);

            for (int i = 0; i < Cards.Count; i++)
            {
                Cards[i].Draw(batch);
            }
        }

		/// <summary>
		/// Cards stay in the list; only their tween references are dropped and each card is
		/// refreshed with its card's IsFaceDown state.
		/// </summary>
		public void Clear()
		{
            foreach(var card in Cards)
			{
                card.MoveTween = null;
                card.FlipTween = null;
                card.Refresh(card.Card.IsFaceDown);
			}
		}
	}
}
