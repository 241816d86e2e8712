/*
 * What a tween animates: position, scale, rotation, alpha, paths, sprite frames, or a plain
 * callback.
 */
using Microsoft.Xna.Framework;

namespace MonoStrap.MonoStrap.UI
{
    public enum TweenAction
    {
        MoveX,
        MoveY,
        Move,
        ScaleX,
        ScaleY,
        Scale,
        Rotate,
        Alpha,
        MoveSpline,
        MoveBezier,
        MoveCircle,

        SpriteAnimation,

        Callback,
    }
}
