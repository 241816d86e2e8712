/*
 * Checks that DrawMode turns a window pixel into its 1600x960 virtual area, minus the side
 * padding, and that its Transform maps the result back to the same pixel.
 */
using Draronor;
using Microsoft.Xna.Framework;
using Xunit;

namespace Cribbage.Tests
{
    public class DrawModeTests
    {
        [Fact]
        public void AClickMapsToVirtualCoordinatesPastThePadding()
        {
            var mode = new DrawMode(1600, 960);
            // 1200x600 pixels: the height limits the scale to 0.625, leaving 160 units each side.
            mode.Update(1200, 600);

            Assert.Equal(160f, mode.PaddingWidth, 3);
            Assert.Equal(0f, mode.PaddingHeight, 3);
            // The left bar is 160 units × 0.625 = 100 pixels wide, so pixel x 100 lands on virtual
            // x 0, and y 300 / 0.625 gives 480.
            var click = mode.ToVirtual(new Vector2(100, 300));
            Assert.Equal(0f, click.X, 3);
            Assert.Equal(480f, click.Y, 3);
            var back = Vector2.Transform(click, mode.Transform);
            Assert.Equal(100f, back.X, 3);
            Assert.Equal(300f, back.Y, 3);
        }
    }
}
