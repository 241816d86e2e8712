using Microsoft.Xna.Framework;
using MonoStrap.MonoStrap.UI.View;

namespace BlockSlider.GameModel.Particles
{
    /// <summary>
    /// A point where an effect keeps releasing particles, every update, until TriggerTime (seconds
    /// so far) reaches SelfTermTime.
    /// </summary>
    public class Trigger : SceneNode
    {
        public float TriggerTime;
        public float SelfTermTime;
        /// <summary>
        /// The trigger's place relative to the scene node that carries it.
        /// </summary>
        public Vector2 Offset;
    }
}
