using Microsoft.Xna.Framework;

namespace ProjectMercury
{
    /// <summary>
    /// A single moving particle in the system.
    /// </summary>
    /// <remarks>
    /// It is intended that this structure is updated <b>only</b> by the emitter and effect status.  That is to say the emitters
    /// it processes and activates, and the effects it activates.
    /// </remarks>
    public struct Particle
    {
        /// <summary>
        /// The position of the particle in 3D space.
        /// </summary>
        public Vector3 Position;
        
        /// <summary>
        /// The direction and general speed of a particle in 3D space.
        /// </summary>
        /// <remarks>
        /// Each component is measured in world units per seconds, so a value of <c>(4, 1, -2)</c>
        /// would move a particle four units to the "right" per second, one unit "up", and two
        /// units "backwards" - assuming of course the effect's or emitter's local matrix has no bearing on it.
        /// </remarks>
        public Vector3 Velocity;

        /// <summary>
        /// The rotation which the particle should be oriented.
        /// </summary>
        /// <remarks>
        /// The rotation is calculated based on the value of each component in degrees around that
        /// axis. So a rotation with <code>(0,90,0)</code> will rotate this particle to its right 90 degrees (a quarter turn).
        /// </remarks>
        public Vector3 Rotation;

        /// <summary>
        /// The colour of the particle, including alpha.
        /// </summary>
        public Vector4 Colour;

        /// <summary>
        /// The scale modifier for this particle. 0 = no particle, higher is bigger.  Default is 1 (full size).
        /// </summary>
        public float Scale;

        /// <summary>
        /// The total lifespan of this particle, in seconds.
        /// </summary>
        public float Inception;

        /// <summary>
        /// The percentage of this particles life (0-1).
        /// </summary>
        public float Age;

        /// <summary>
        /// The index of the _matrices to use to procure the combined matrix for this particle.
        /// </summary>
        public int EffectProxyIndex;
    }
}
