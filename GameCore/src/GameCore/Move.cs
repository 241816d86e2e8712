/*
 * Describes one card movement between places (source, target, positions in each, and acting
 * player), with a five-field semicolon text form that GetFromString reads back into an equal move.
 */
using System;

namespace GameCore
{
    public class Move
    {
        public int PlayerIndex;

        public PlacmentType Source { get; set; }
        public PlacmentType Target { get; set; }

        public int SourceIndex { get; set; }
        public int TargetIndex { get; set; }

        public Move(PlacmentType source, PlacmentType target, int sourceIndex, int targetIndex, int playerIndex)
        {
            this.Source = source;
            this.Target = target;

            this.SourceIndex = sourceIndex;
            this.TargetIndex = targetIndex;

            this.PlayerIndex = playerIndex;
        }

        /// <summary>
        /// A move of the human player (index 0).
        /// </summary>
        public Move(PlacmentType source, PlacmentType target, int sourceIndex)
            : this(source, target, sourceIndex, 0, 0)
        {
        }

        /// <summary>
        /// The enum values are written as their integer values, in the same field order that
        /// GetFromString reads back.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0};{1};{2};{3};{4}", Convert.ToInt32(Source),
                                Convert.ToInt32(Target),
                                SourceIndex,
                                TargetIndex,
                                PlayerIndex);
        }

        /// <summary>
        /// Expects exactly five numeric fields, and Convert.ToInt32 throws on any field that is not
        /// a number.
        /// </summary>
        public static Move GetFromString(string content)
        {
            var fields = content.Split(';');

            return new Move((PlacmentType)Convert.ToInt32(fields[0]),
                            (PlacmentType)Convert.ToInt32(fields[1]),
                            Convert.ToInt32(fields[2]),
                            Convert.ToInt32(fields[3]),
                            Convert.ToInt32(fields[4]));
        }
    }
}
