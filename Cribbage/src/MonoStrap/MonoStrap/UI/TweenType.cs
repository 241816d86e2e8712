/*
 * Timing curves and play modes for tweens; CardView moves use EaseOutQuad.
 */
using Microsoft.Xna.Framework;

namespace MonoStrap.MonoStrap.UI
{
    public enum TweenType
    {
        Linear,
        Once,
        PinPong,
        Clamp,
        EaseInQuad,
        EaseOutQuad,
    }
}
