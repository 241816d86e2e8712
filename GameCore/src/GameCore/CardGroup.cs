/*
 * Holds an ordered list of cards with the operations every pile needs: adding, dealing from the
 * end or a position, reading the last cards, summing, shuffling and sorting. It also checks
 * whether rank indexes run in sequence. Clone makes fresh Card objects, so changes to the copy
 * never reach the original cards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameCore
{
    public class CardGroup
    {
        public List<Card> Cards { get; set; }

        public CardGroup()
        {
            Cards = new List<Card>();
        }

        /// <summary>
        /// Copies the references into a new list, so adding or removing cards does not affect the
        /// caller's list, but the cards themselves are shared.
        /// </summary>
        public CardGroup (List<Card> cards)
        {
            Cards = new List<Card>();

            foreach (var c in cards)
                Cards.Add(c);
        }

        /// <summary>
        /// Returns the count after adding, which is also one more than the new card's index.
        /// </summary>
        public int AddCard(Card card)
        {
            Cards.Add(card);
            return Cards.Count;
        }

        public Card GetLastCard()
        {
            if (Cards.Count > 0)
            {
                return Cards[Cards.Count - 1];
            }

            return null;
        }

        public List<Card> TakeLastCountCards(int cardCount)
        {
            var listOfCards = new List<Card>();
            // Takes the last cardCount cards in order. For example 3 of 5 cards gives indexes 2, 3
            // and 4, and asking for more than the count yields nulls for the negative indexes.
            for (int i = Cards.Count - cardCount; i < Cards.Count; i++)
            {
                listOfCards.Add(GetCardAtIndex(i));
            }

            return listOfCards;
        }

        public Card GetCardAtIndex(int cardIndex)
        {
            if(cardIndex >= 0 && cardIndex < Cards.Count)
            {
                return Cards[cardIndex];
            }

            return null;
        }

        public int ExistsCount(Card card)
        {
            return Cards.Count(p => p.Rank == card.Rank && p.Suit == card.Suit);
        }

        /// <summary>
        /// Deals from the end of the list and returns null when it is empty.
        /// </summary>
        public Card Deal()
        {
            if (Cards.Count <= 0)
                return null;

            return DealCardAtIndex(Cards.Count - 1);
        }

        /// <summary>
        /// An empty group gives null, but an out-of-range index on a non-empty group throws from
        /// the list indexer.
        /// </summary>
        public Card DealCardAtIndex(int index)
        {
            if (Cards.Count <= 0)
                return null;

            var card = Cards[index];

            Cards.RemoveAt(index);

            return card;
        }

        public void SetAllFaceDown()
        {
            foreach (var card in Cards)
            {
                card.SetFaceDown();
            }
        }

        public int GetValue()
        {
            return Cards.Sum(s => (int)s);
        }

        /// <summary>
        /// Sums rank indexes, not point values, so it differs from GetValue for any rank whose
        /// index and value differ.
        /// </summary>
        public int GetIndexValue()
        {
            int value = 0;
            foreach (Card card in Cards)
            {
                value += card.Rank.Index;
            }

            return value;
        }

        public void Shuffle()
        {
            var rand = new SeededRandom(Environment.TickCount);

            // OrderBy evaluates the random key once per card. The result is a new list, so any
            // outside reference to the old Cards list keeps the old order.
            Cards = Cards.OrderBy(x => rand.Next()).ToList();
        }

        public bool IsLastCardsStrightWithSort(int takeCards)
        {
            // The size check applies to the whole group and not to takeCards.
            if (Cards.Count < 3)
                return false;

            var lastCards = TakeLastCountCards(takeCards);

            return CardsContinues(lastCards.Select(s => s.Rank.Index));
        }

        public bool IsLastCardsStrightWithoutSort(int takeCards)
        {
            if (Cards.Count < 3)
                return false;

            var lastCards = TakeLastCountCards(takeCards);

            return CardsContinues(lastCards.Select(s => s.Rank.Index), false);
        }

        /// <summary>
        /// Checks that each value is exactly one more than the one before it, after sorting if
        /// asked. For example 3,5,4 passes when sorted and fails unsorted, any duplicate fails, and
        /// a single value passes.
        /// </summary>
        public bool CardsContinues(IEnumerable<int> values, bool sortOrder = true)
        {
            if (sortOrder)
            {
                var orderedSet = values.OrderBy(c => c).ToList();

                return Enumerable.Range(1, orderedSet.Count - 1)
                                 .All(value => orderedSet[value] - 1 == orderedSet[value - 1]);
            }

            var set = values.ToList();

            return Enumerable.Range(1, set.Count - 1)
                             .All(value => set[value] - 1 == set[value - 1]);
        }

        /// <summary>
        /// Uses the rank-value comparison, so cards of equal rank can end up in any order among
        /// themselves.
        /// </summary>
        public void Sort()
        {
            Cards.Sort(Card.CompareRank);
        }

        public override int GetHashCode()
        {
            // Summing element hashes makes the hash independent of card order; the sum wraps
            // instead of throwing.
            return Cards.Aggregate(0, (sum, s) => unchecked(sum + s.GetHashCode()));
        }

        /// <summary>
        /// Membership goes through Card.Equals, so a duplicate in the group only needs one matching
        /// card here.
        /// </summary>
        public bool Contains(CardGroup group)
        {
            return group.Cards.All(s => Cards.Contains(s));
        }

        /// <summary>
        /// The new cards carry rank and suit only and start face up and unselected, and cloning a
        /// Player returns a plain CardGroup.
        /// </summary>
        public static CardGroup Clone(CardGroup toClone)
        {
            var clone = new CardGroup();
            foreach (Card card in toClone.Cards)
            {
                clone.AddCard(new Card(card.Rank, card.Suit));
            }

            return clone;
        }        
    }
}
