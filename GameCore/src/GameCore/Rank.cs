namespace GameCore
{
    /// <summary>
    /// Class representing the face value of a card on the deck. For Blackjack, the value property is what is used
    /// to determine the score on the player's hand. ACE is an interesting value as it has a value of 1, but a special
    /// scenario on blackjack allows it to be counted as 11 when the score is &lt; +-21.
    /// </summary>
    public class Rank
    {
        /// <summary>
        /// Minimum ace value of 1
        /// </summary>
        public const int MinAceValue = 1;

        /// <summary>
        /// Maximum ace value of 11
        /// </summary>
        public const int MaxAceValue = 11;

        /// <summary>
        /// Minimum score value that determines a WIN. A score of 21 (after including ace as 11) or 21 points
        /// of any combination of other values
        /// </summary>
        public const int BlackJackValue = 21;

        /// <summary>
        /// Index of the card in the deck. Can be thought of an identifier.
        /// </summary>
        public int Index { get; private set; }
        /// <summary>
        /// Value of the card. Note that faces have a value of 10 (to determine the score for blackjack) even
        /// though they are different from each other.
        /// </summary>
        public int Value { get; private set; }
        /// <summary>
        /// Card face/value name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Construct a new card value instance
        /// </summary>
        public Rank(int index, int value, string name)
        {
            Index = index;
            Value = value;
            Name = name;
        }
    
        // override Object.Equals
        public override bool Equals(object obj)
        {
            // A null or non-Rank argument makes the result false.
            Rank r = obj as Rank;
            if (r == null)
                return false;

            // Equality uses Index only, so Jack, Queen and King are unequal even though each has
            // Value 10.
            return this.Index.Equals(r.Index);
        }

        public override int GetHashCode()
        {
            // Hashes Index alone to match Equals; Ace gives 1, King gives 13.
            return this.Index + 1;
        }
        
        public static bool operator ==(Rank r1, Rank r2)
        {
            // Casting to object tests the reference; comparing Rank to null here would re-enter
            // this operator and never return.
            if ((object)r1 == null)
            {
                return (object)r2 == null;
            }
            else
                return r1.Equals(r2);
        }

        public static bool operator !=(Rank r1, Rank r2)
        {
            if ((object)r1 == null)
            {
                return (object)r2 != null;
            }
            else
                return !r1.Equals(r2);
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Ace stores the low value of 1 in Value; the 11 in MaxAceValue is not held by any rank.
        /// </summary>
        public static Rank Ace = new Rank(0, MinAceValue, "Ace");
        public static Rank Two = new Rank(1, 2, "2");
        public static Rank Three = new Rank(2, 3, "3");
        public static Rank Four = new Rank(3, 4, "4");
        public static Rank Five = new Rank(4, 5, "5");
        public static Rank Six = new Rank(5, 6, "6");
        public static Rank Seven = new Rank(6, 7, "7");
        public static Rank Eight = new Rank(7, 8, "8");
        public static Rank Nine = new Rank(8, 9, "9");
        public static Rank Ten = new Rank(9, 10, "10");
        public static Rank Jack = new Rank(10, 10, "Jack");
        public static Rank Queen = new Rank(11, 10, "Queen");
        public static Rank King = new Rank(12, 10, "King");

        /// <summary>
        /// Must stay below the thirteen rank fields, since static initializers run in textual order
        /// and an earlier placement would fill it with nulls. Each rank sits at the position equal
        /// to its Index.
        /// </summary>
        public static Rank[] Ranks = new Rank[]
        {
            Ace, Two, Three, Four, Five, Six, Seven, Eight, Nine, Ten, Jack, Queen, King
        };
    }
}
