/*
 * Checks how the static Tweener animates scene nodes: a delayed tween takes its start value when
 * it begins, not when it is created; a new Move on a node replaces the running Move without firing
 * its completion; and StopAll jumps tweens to their end. Time moves only through Advance, which
 * hands Tweener.Update a fixed elapsed time, so every value can be worked out exactly. The
 * constructor clears all tweens because the Tweener is static and tweens left from another test
 * would otherwise advance here too.
 */
using System;
using Microsoft.Xna.Framework;
using MonoStrap.MonoStrap.UI;
using MonoStrap.MonoStrap.UI.View;
using Xunit;

namespace Cribbage.Tests
{
    public class TweenTests
    {
        static void Advance(float seconds)
        {
            Tweener.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds)));
        }

        public TweenTests()
        {
            Tweener.RemoveAll();
        }

        [Fact]
        public void ADelayedTweenStartsFromTheValueAtItsStart()
        {
            // A peg grows, then shrinks back after a delay (the board's score pulse).
            var peg = new SceneNode();
            Tweener.Scale(peg, new Vector2(2f), 1f);
            // The second tween waits one second, so it begins just as the first ends and must
            // start from 2, not from the scale it saw when created.
            Tweener.Scale(peg, new Vector2(1f), 1f).SetDelay(1f);

            Advance(0.5f);
            // Half way from 1 to 2: 1 + 0.5 * (2 - 1) = 1.5.
            Assert.Equal(1.5f, peg.Scale.X, 3);
            Advance(0.5f);
            Advance(0.5f);
            // At 1.5 s the delayed tween is half way from 2 back to 1, so the scale is 1.5 again;
            // starting from 1 it would still read 1.
            Assert.Equal(1.5f, peg.Scale.X, 3);
            Advance(0.5f);
            Assert.Equal(1f, peg.Scale.X, 3);
        }

        [Fact]
        public void ANewTweenReplacesTheRunningOneWithoutItsCompletion()
        {
            var card = new SceneNode();
            bool firstDone = false, secondDone = false;
            Tweener.Move(card, new Vector2(100, 0), 1f).SetOnComplete(() => firstDone = true);
            Advance(0.5f);
            // Started at 0.5 s, when the card is at (50, 0) on its way to (100, 0).
            Tweener.Move(card, new Vector2(0, 100), 1f).SetOnComplete(() => secondDone = true);

            Advance(0.5f);
            // Half way from (50, 0) to (0, 100) is (25, 50), so the new tween took the card's
            // current position as its start.
            Assert.Equal(new Vector2(25, 50), card.Position);
            Advance(1f);
            Assert.False(firstDone);
            Assert.True(secondDone);
            Assert.Equal(new Vector2(0, 100), card.Position);
        }

        [Fact]
        public void StopAllFinishesEveryTween()
        {
            var label = new SceneNode();
            bool faded = false;
            // Four seconds of delay plus half a second of fading, so after one second the fade has
            // not yet begun.
            Tweener.Alpha(label, 0f, 0.5f).SetDelay(4f).SetOnComplete(() => faded = true);
            Advance(1f);

            // StopAll runs the waiting tween to its end at once, firing its completion and setting
            // the final opacity.
            Tweener.StopAll();
            Assert.True(faded);
            Assert.Equal(0f, label.Opacity);
            // Advancing past when the tween would have ended changes nothing, so StopAll also
            // removed it.
            Advance(5f);
            Assert.Equal(0f, label.Opacity);
        }
    }
}
