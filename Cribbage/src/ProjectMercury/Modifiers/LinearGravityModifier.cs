using Microsoft.Xna.Framework;

namespace ProjectMercury.Modifiers
{
    /// <summary>
    /// Accelerates every particle the same way, in units per second squared.
    /// </summary>
    public class LinearGravityModifier : Modifier
    {
        public Vector2 Gravity;

        public override void Process(float elapsedSeconds, Particle[] particles, int count)
        {
            var change = new Vector3(Gravity * elapsedSeconds, 0);
            for (int i = 0; i < count; i++)
            {
                particles[i].Velocity += change;
            }
        }
    }
}
