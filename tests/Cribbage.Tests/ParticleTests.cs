/*
 * Checks that particle effects from the shared ParticleManager draw where they are triggered,
 * spread out, expire and disappear when cleared. Each test runs its work through the fixture
 * inside the "Game" collection. It moves the manager forward with Step, which passes a fixed
 * elapsed time. It then calls Render, which draws the particles off screen and reduces them to the
 * bounding box of every pixel with any alpha. Both Step and Render act on the one global
 * ParticleManager instance, so a test clears it before relying on an empty start.
 */
using System;
using Draronor;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Cribbage.Tests
{
    [Collection("Game")]
    public class ParticleTests
    {
        readonly GameFixture fixture;
        /// <summary>
        /// Virtual screen size that particle positions are given in; the constructor fits it into
        /// the 1200x600 pixel target that Render draws into.
        /// </summary>
        readonly DrawMode mode = new DrawMode(1600, 960);

        public ParticleTests(GameFixture fixture)
        {
            this.fixture = fixture;
            // 1200x600 pixels: scale 0.625 with 160 virtual units of padding left and right.
            mode.Update(1200, 600);
        }

        [Fact]
        public void TriggeredCoinsAppearAtThePointThenMoveAndExpire()
        {
            fixture.Run(() =>
            {
                ParticleManager.Instance.ClearParticles();
                ParticleManager.Instance.TriggerEffectInstance(new Vector2(400, 480), "blowcoins", 0.05f);
                // A tiny step creates the particles without letting them travel far, so their box
                // still sits around the trigger point.
                Step(0.001f);
                var start = Render().Value;
                // Worked example: x = (400 + 160) * 0.625 = 350 and y = 480 * 0.625 = 300, hence
                // the ranges around 350 and 300.
                Assert.InRange(start.Center.X, 340, 360);
                Assert.InRange(start.Center.Y, 290, 310);

                Step(0.2f);
                var later = Render().Value;
                // After 0.2 s the particles have spread, so the box must be more than 50 pixels
                // wider and taller than at the start.
                Assert.True(later.Width > start.Width + 50 && later.Height > start.Height + 50);

                // A further second of updates; no pixel may be drawn afterwards, so every particle
                // must have expired.
                for (int i = 0; i < 10; i++)
                    Step(0.1f);
                Assert.Null(Render());
            });
        }

        [Fact]
        public void ClearingStopsARunningEffect()
        {
            fixture.Run(() =>
            {
                ParticleManager.Instance.TriggerEffectInstance(new Vector2(800, 480), "winanimation", 3f);
                Step(0.1f);
                Assert.NotNull(Render());

                ParticleManager.Instance.ClearParticles();
                // Rendered before any further Update, this shows ClearParticles takes effect at
                // once; the later Step shows the effect does not spawn again.
                Assert.Null(Render());
                Step(0.1f);
                Assert.Null(Render());
            });
        }

        static void Step(float seconds)
        {
            // GameTime takes total and elapsed time; only the elapsed part carries the step length
            // here.
            ParticleManager.Instance.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds)));
        }

        /// <summary>
        /// Draws the particles into a 1200x600 target and returns the box of the pixels they cover.
        /// </summary>
        Rectangle? Render()
        {
            var device = fixture.Game.GraphicsDevice;
            // Same size as the mode.Update call in the constructor, so the mode's transform maps
            // exactly onto this target.
            using (var target = new RenderTarget2D(device, 1200, 600))
            {
                device.SetRenderTarget(target);
                device.Clear(Color.Transparent);
                fixture.Game.Batch.Begin(mode.Transform);
                ParticleManager.Instance.Draw(fixture.Game.Batch, mode, Vector2.One, Vector2.Zero);
                fixture.Game.Batch.End();
                // Unbinds the target before its pixels are read back with GetData.
                device.SetRenderTarget(null);
                var pixels = new Color[1200 * 600];
                target.GetData(pixels);
                Rectangle? box = null;
                for (int i = 0; i < pixels.Length; i++)
                {
                    if (pixels[i].A > 0)
                    {
                        // Pixels are row-major, 1200 per row; e.g. i = 360350 gives x = 350, y =
                        // 300.
                        var pixel = new Rectangle(i % 1200, i / 1200, 1, 1);
                        // Grows the box pixel by pixel; it stays null, and Render returns null,
                        // when no pixel has any alpha.
                        box = box.HasValue ? Rectangle.Union(box.Value, pixel) : pixel;
                    }
                }
                return box;
            }
        }
    }
}
