using System;
using Microsoft.Xna.Framework;

namespace ProjectMercury.Emitters
{
    /// <summary>
    /// Releases particles from a random point of a circle around the trigger, each moving away
    /// from the centre when Radiate is set, or in a random direction otherwise.
    /// </summary>
    public class CircleEmitter : AbstractEmitter
    {
        public float Radius;
        public bool Radiate = true;

        protected override void GenerateOffset(out Vector3 offset, out Vector3 direction)
        {
            offset = RandomDirection() * Radius * (float)Random.NextDouble();
            direction = Radiate && offset != Vector3.Zero ? Vector3.Normalize(offset) : RandomDirection();
        }

        static Vector3 RandomDirection()
        {
            double angle = Random.NextDouble() * Math.PI * 2;
            return new Vector3((float)Math.Cos(angle), (float)Math.Sin(angle), 0);
        }
    }
}
