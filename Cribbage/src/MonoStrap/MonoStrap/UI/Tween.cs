/*
 * Animates one property of a scene node by interpolating from a start vector to an end vector,
 * both held as a Vector4 so that position, scale and opacity share one path. Tweener drives the
 * calls in order. Elapse adds time, and once the delay has passed ReadyToStart and Start capture
 * the start value. Step then applies the eased value and reports the end, and Complete runs the
 * callback, while Finish jumps straight to the end.
 */
using System;
using Microsoft.Xna.Framework;
using MonoStrap.MonoStrap.UI.View;

namespace MonoStrap.MonoStrap.UI
{
    /// <summary>
    /// One animation of a node's position, scale or opacity (or a delayed call), run by Tweener.
    /// Its start value is read when it starts, after its delay.
    /// </summary>
    public class Tween
    {
        internal readonly SceneNode Node;
        internal readonly TweenAction Action;
        readonly Vector4 end;
        readonly float duration;
        Vector4 start;
        float delay;
        /// <summary>
        /// Counts from creation with the delay included, so Step subtracts the delay before
        /// dividing by the duration.
        /// </summary>
        float elapsed;
        TweenType tweenType = TweenType.Linear;
        Action onComplete;

        internal Tween(SceneNode node, TweenAction action, Vector4 end, float duration)
        {
            Node = node;
            Action = action;
            this.end = end;
            this.duration = duration;
        }

        internal bool Started { get; private set; }

        public Tween SetTweenType(TweenType type)
        {
            tweenType = type;
            return this;
        }

        public Tween SetDelay(float seconds)
        {
            delay = seconds;
            return this;
        }

        public Tween SetOnComplete(Action action)
        {
            onComplete = action;
            return this;
        }

        internal bool ReadyToStart
        {
            get { return !Started && elapsed >= delay; }
        }

        internal void Start()
        {
            Started = true;
            start = Read();
        }

        internal void Elapse(float seconds)
        {
            elapsed += seconds;
        }

        /// <summary>
        /// Applies the value for the time elapsed; true once the tween has reached its end.
        /// </summary>
        internal bool Step()
        {
            // With a 0.5 s delay, a 2 s duration and 1.5 s elapsed, progress is (1.5 - 0.5) / 2 =
            // 0.5; a duration of zero or less, as in a delayed call, gives 1 at once rather than
            // dividing by zero.
            float progress = duration <= 0 ? 1f : MathHelper.Clamp((elapsed - delay) / duration, 0f, 1f);
            Apply(Ease(progress));
            // Clamping lets progress reach exactly 1, and each easing maps 1 to 1, so the last
            // step lands on the end value.
            return progress >= 1f;
        }

        /// <summary>
        /// Sets the end value at once and runs the completion.
        /// </summary>
        internal void Finish()
        {
            // Marks an unstarted tween as started and gives it a start value before the end value
            // is applied.
            if (!Started)
                Start();
            Apply(1f);
            Complete();
        }

        internal void Complete()
        {
            if (onComplete != null)
                onComplete();
        }

        float Ease(float p)
        {
            switch (tweenType)
            {
                case TweenType.EaseInQuad:
                    return p * p;
                case TweenType.EaseOutQuad:
                    // At p = 0.5 this gives 0.75, moving fast and then slowing, where EaseInQuad
                    // gives 0.25.
                    return p * (2f - p);
                default:
                    return p;
            }
        }

        Vector4 Read()
        {
            switch (Action)
            {
                case TweenAction.Move:
                    return new Vector4(Node.Position, 0, 0);
                case TweenAction.Scale:
                    return new Vector4(Node.Scale, 0, 0);
                case TweenAction.Alpha:
                    // Opacity fills all four components, and Apply reads back only X.
                    return new Vector4(Node.Opacity);
                default:
                    // A callback tween has no node, so nothing is read from it.
                    return Vector4.Zero;
            }
        }

        void Apply(float p)
        {
            var value = Vector4.Lerp(start, end, p);
            switch (Action)
            {
                case TweenAction.Move:
                    Node.Position = new Vector2(value.X, value.Y);
                    break;
                case TweenAction.Scale:
                    Node.Scale = new Vector2(value.X, value.Y);
                    break;
                case TweenAction.Alpha:
                    Node.Opacity = value.X;
                    break;
            }
        }
    }
}
