namespace ProjectMercury.Modifiers
{
    /// <summary>
    /// Changes the live particles of an emitter on every update.
    /// </summary>
    public abstract class Modifier
    {
        public abstract void Process(float elapsedSeconds, Particle[] particles, int count);
    }
}
