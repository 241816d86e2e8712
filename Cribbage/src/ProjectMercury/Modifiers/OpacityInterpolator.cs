using Microsoft.Xna.Framework;

namespace ProjectMercury.Modifiers
{
    /// <summary>
    /// Fades each particle from the initial to the final opacity over its life.
    /// </summary>
    public class OpacityInterpolator : Modifier
    {
        public float InitialOpacity = 1f;
        public float FinalOpacity;

        public override void Process(float elapsedSeconds, Particle[] particles, int count)
        {
            for (int i = 0; i < count; i++)
            {
                particles[i].Colour.W = MathHelper.Lerp(InitialOpacity, FinalOpacity, particles[i].Age);
            }
        }
    }
}
