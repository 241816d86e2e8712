using System;

namespace GameCore
{
    /// <summary>
    /// Random numbers from a given seed. Next(min, max) gives min when the range is empty (Next(0, 0) is 0).
    /// </summary>
    public class SeededRandom : Random
    {
        public SeededRandom(int seed)
            : base(seed)
        {
        }
    }
}
