using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using ProjectMercury.Controllers;
using Microsoft.Xna.Framework;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;

namespace ProjectMercury.Controllers
{
    /// <summary>
    /// A structure containing data which persists for the trigger event.
    /// </summary>
    public struct TriggerContext
    {
        /// <summary>
        /// A flag indicating whether the trigger should not release the particles.
        /// </summary>
        public bool Cancelled;

        /// <summary>
        /// The position of the trigger, and where the particles will be released.
        /// </summary>
        public Vector3 Position;

        /// <summary>
        /// The rotation of the trigger in cartesian angles.
        /// </summary>
        public Vector3 Rotation;

        /// <summary>
        /// The maximum number of particles that are to be released in the operation.
        /// </summary>
        public int ReleaseQuantity;

        /// <summary>
        /// The index of the proxy value to use to determine the combined effect.
        /// </summary>
        public int ProxyIndex;
    }
}
