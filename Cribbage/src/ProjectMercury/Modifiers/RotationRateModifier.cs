namespace ProjectMercury.Modifiers
{
    /// <summary>
    /// Spins every particle around the screen's axis, in degrees per second.
    /// </summary>
    public class RotationRateModifier : Modifier
    {
        public float RotationRate;

        public override void Process(float elapsedSeconds, Particle[] particles, int count)
        {
            for (int i = 0; i < count; i++)
            {
                particles[i].Rotation.Z += RotationRate * elapsedSeconds;
            }
        }
    }
}
