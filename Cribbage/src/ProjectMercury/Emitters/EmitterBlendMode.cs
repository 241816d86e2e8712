using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Modifiers;
using ProjectMercury.Controllers;

namespace ProjectMercury.Emitters
{
    /// <summary>
    /// Control the blend mode to be used by the emitter when drawing.
    /// </summary>
    public enum EmitterBlendMode
    {
        /// <summary>
        /// Uses alpha blending.
        /// </summary>
        Alpha,
        /// <summary>
        /// Uses additive blending.
        /// </summary>
        Add,
        /// <summary>
        /// No blending (uses Microsoft.Xna.Framework.Graphics.BlendState.Opaque), Used for sprite trails.
        /// </summary>
        None
    }
}
