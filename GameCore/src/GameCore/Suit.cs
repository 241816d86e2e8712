using System;

namespace GameCore
{
    /// <summary>
    /// Class reporesenting a suit in a card deck
    /// </summary>
    public class Suit
    {
        /// <summary>
        /// Index of the deck. Suits will be indexed from 0 to 3
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// Color of suits (Red or Black)
        /// </summary>
        public SuitColor Color { get; private set; }

        /// <summary>
        /// Name of the suit.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Construct a new suit instance
        /// </summary>
        /// <param name="index">Index of the suit. This index value determines the order the suit will appear when displayeds</param>
        /// <param name="color">Color of the suit</param>
        /// <param name="name">suit name</param>
        public Suit(int index, SuitColor color, string name)
        {
            Index = index;
            Color = color;
            Name = name;
        }

        public override bool Equals(object obj)
        {
            Suit s = obj as Suit;
            if (s == null)
                return false;

            // Only Index decides equality, so colour and name are ignored and two suits built with
            // the same index are equal.
            return this.Index.Equals(s.Index);
        }

        public override int GetHashCode()
        {
            // Hashes Index alone to stay consistent with Equals; Clubs gives 1, Spades gives 4.
            return this.Index + 1;
        }

        public static bool operator ==(Suit s1, Suit s2)
        {
            // Cast to object so the null test compares references; comparing Suit to null directly
            // would call this operator again and never return.
            if ((object)s1 == null)
            {
                return (object)s2 == null;
            }
            else
                return s1.Equals(s2);
        }

        public static bool operator !=(Suit s1, Suit s2)
        {
            if ((object)s1 == null)
            {
                return (object)s2 != null;
            }
            else
                return !s1.Equals(s2);
        }

        public override string ToString()
        {
            return this.Name;
        }

        public static Suit Clubs = new Suit(0, SuitColor.Black, "Clubs");
        public static Suit Diamonds = new Suit(1, SuitColor.Red, "Diamonds");
        public static Suit Hearts = new Suit(2, SuitColor.Red, "Hearts");
        public static Suit Spades = new Suit(3, SuitColor.Black, "Spades");

        /// <summary>
        /// Static initializers run in textual order, so this array must stay below the four suits
        /// or it would hold nulls. Each suit sits at the position equal to its Index.
        /// </summary>
        public static Suit[] Suits = new Suit[] { Clubs, Diamonds, Hearts, Spades };
    }
}
