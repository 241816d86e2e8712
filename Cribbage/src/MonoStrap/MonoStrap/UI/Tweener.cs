using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using MonoStrap.MonoStrap.UI.View;

namespace MonoStrap.MonoStrap.UI
{
    /// <summary>
    /// Runs every tween; only Update advances them. A tween starts once its delay has passed, and
    /// then replaces a running one on the same node and property, whose completion never runs.
    /// </summary>
    public static class Tweener
    {
        static readonly List<Tween> tweens = new List<Tween>();

        public static Tween Move(SceneNode node, Vector2 to, float duration)
        {
            return Add(new Tween(node, TweenAction.Move, new Vector4(to, 0, 0), duration));
        }

        public static Tween Scale(SceneNode node, Vector2 to, float duration)
        {
            return Add(new Tween(node, TweenAction.Scale, new Vector4(to, 0, 0), duration));
        }

        public static Tween Alpha(SceneNode node, float toOpacity, float duration)
        {
            return Add(new Tween(node, TweenAction.Alpha, new Vector4(toOpacity), duration));
        }

        /// <summary>
        /// Runs the action after the delay.
        /// </summary>
        public static Tween DelayCall(float delay, Action action)
        {
            return Add(new Tween(null, TweenAction.Callback, Vector4.Zero, 0f).SetDelay(delay).SetOnComplete(action));
        }

        static Tween Add(Tween tween)
        {
            tweens.Add(tween);
            return tween;
        }

        /// <summary>
        /// Advances every tween. A tween made since the last update starts first, so it replaces a
        /// running one before that can complete; a tween whose delay ends during this update starts
        /// after the running ones have moved, from the values they reached.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            var seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            var current = tweens.ToArray();
            StartReady(current);
            foreach (var tween in current)
            {
                tween.Elapse(seconds);
            }
            StepStarted(current);
            var starting = current.Where(t => t.ReadyToStart).ToArray();
            StartReady(starting);
            StepStarted(starting);
        }

        static void StartReady(Tween[] current)
        {
            foreach (var tween in current)
            {
                if (!tween.ReadyToStart || !tweens.Contains(tween))
                    continue;
                if (tween.Node != null)
                    tweens.RemoveAll(t => t != tween && t.Started && t.Node == tween.Node && t.Action == tween.Action);
                tween.Start();
            }
        }

        static void StepStarted(Tween[] current)
        {
            foreach (var tween in current)
            {
                if (!tween.Started || !tweens.Contains(tween))
                    continue;
                if (tween.Step())
                {
                    tweens.Remove(tween);
                    tween.Complete();
                }
            }
        }

        /// <summary>
        /// Drops every tween where it is, without completions.
        /// </summary>
        public static void RemoveAll()
        {
            tweens.Clear();
        }

        /// <summary>
        /// Finishes every tween at once: end values set, completions run.
        /// </summary>
        public static void StopAll()
        {
            var stopped = tweens.ToArray();
            tweens.Clear();
            foreach (var tween in stopped)
            {
                tween.Finish();
            }
        }
    }
}
