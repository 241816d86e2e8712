/*
 * Models a playing card as a rank and a suit plus mutable face-down and selected flags. Equality,
 * hashing and ordering use only rank and suit. The flags survive only the string serialization and
 * are lost in the copy constructor. An implicit int conversion and the + operator let cards be
 * summed by point value.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace GameCore
{
    public class Card : IComparable
    {
        /// <summary>
        /// Filled once by the static constructor, with the four suits and all thirteen ranks from
        /// Ace to King.
        /// </summary>
        public static List<Suit> AllSuits;
        public static List<Rank> AllRanks;

        static Card()
        {
            AllSuits = new List<Suit>
                {
                    Suit.Diamonds,
                    Suit.Hearts,
                    Suit.Clubs,
                    Suit.Spades
                };
            AllRanks = new List<Rank>
                                  {
                                      Rank.Ace,
                                      Rank.Two,
                                      Rank.Three,
                                      Rank.Four,
                                      Rank.Five,
                                      Rank.Six,
                                      Rank.Seven,
                                      Rank.Eight,
                                      Rank.Nine,
                                      Rank.Ten,
                                      Rank.Jack,
                                      Rank.Queen,
                                      Rank.King
                                  };
        }

        /// <summary>
        /// This point value comes from the rank, and the int conversion and + operator both use it.
        /// </summary>
        public int Value { get { return Rank.Value; } }

        public bool IsFaceDown { get; private set; }
        public Rank Rank { get; private set; }
        public Suit Suit { get; private set; }

        public bool Selected { get; private set; }

        public Card()
        {
        }

        /// <summary>
        /// Copies only rank and suit, so the new card starts face up and unselected.
        /// </summary>
        public Card(Card source)
        {
            Rank = source.Rank;
            Suit = source.Suit;
        }

        public Card(Rank rank, Suit suit)
        {
            Suit = suit;
            Rank = rank;
        }

        public void SetFaceDown()
        {
            IsFaceDown = true;
        }

        public void SetFaceUp()
        {
            IsFaceDown = false;
        }

        public void Select()
        {
            Selected = true;
        }

        public void Deselect()
        {
            Selected = false;
        }

        /// <summary>
        /// Face-down and selected state are ignored, so any two cards of the same rank and suit are
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var objAsCard = obj as Card;

            if (objAsCard == null)
                return false;

            return Suit == objAsCard.Suit && Rank == objAsCard.Rank;
        }

        public bool AreSameColor(Card c2)
        {
            return Suit.Color == c2.Suit.Color;
        }

        /// <summary>
        /// Adds the two point values and returns an int, not a card.
        /// </summary>
        public static int operator +(Card c1, Card c2)
        {
            return c1.Value + c2.Value;
        }

        /// <summary>
        /// Lets a card be used wherever an int is expected, as CardGroup.GetValue does when
        /// summing.
        /// </summary>
        public static implicit operator int(Card c)
        {
            return c.Value;
        }

        /// <summary>
        /// Returns 1, 0 or -1. Because equality is tested first, the &gt;= branch only ever sees r1
        /// greater than r2.
        /// </summary>
        public static int CompareRank(int r1, int r2)
        {
            if (r1 == r2)
                return 0;
            else if (r1 >= r2)
                return 1;
            else
                return -1;
        }

        public static int CompareRank(Card a, Card b)
        {
            return CompareRank(a.Rank.Value, b.Rank.Value);
        }

        /// <summary>
        /// Mixes the suit and rank hashes with wrapping multiplication, and matches Equals because
        /// both use only Suit and Rank.
        /// </summary>
        public override int GetHashCode()
        {
            return unchecked((((-2128831035 * 16777619) ^ this.Suit.GetHashCode()) * 16777619) ^ this.Rank.GetHashCode());
        }

        public override string ToString()
        {
            return "[" + Rank + " " + Suit + "]";
        }

        /// <summary>
        /// Produces rankIndex;suitIndex;faceDown;selected, with the flags written as True or False
        /// so Convert.ToBoolean can read them back.
        /// </summary>
        public string GetStringToSerialize()
        {
            return string.Format("{0};{1};{2};{3}", Rank.Index, Suit.Index, IsFaceDown, Selected);
        }

        public static Card GetCardFromString(string serializationContent)
        {
            var fields = serializationContent.Split(';');

            // Looks the indexes up by list position, so a round trip works only if Rank.Ranks[i]
            // and Suit.Suits[i] have Index i.
            var cardRank = Rank.Ranks[Convert.ToInt32(fields[0])];
            var cardSuit = Suit.Suits[Convert.ToInt32(fields[1])];

            var card = new Card(cardRank, cardSuit);

            card.IsFaceDown = Convert.ToBoolean(fields[2]);
            card.Selected = Convert.ToBoolean(fields[3]);

            return card;
        }

        /// <summary>
        /// Orders by rank value only, so cards of equal rank in different suits compare as 0.
        /// </summary>
        public int CompareTo(object other)
        {
            return Card.CompareRank(this, other as Card);
        }
    }
}
