/*
 * Draws simple shapes through a single white pixel texture that is stretched and tinted: lines as
 * rotated thin rectangles, filled rectangles, a message box centered in the viewport, and buttons
 * with selected, hover and disabled looks. The texture is made from the device passed to the
 * constructor, so an instance belongs to that device.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Draronor
{
	public class GraphicsUtil
	{
		private Texture2D tex;

		public GraphicsUtil (GraphicsDevice device)
		{
			tex = new Texture2D (device, 1, 1);
			tex.SetData<Color> (new Color[]{ new Color (255, 255, 255, 255) });
		}

		public void DrawLine (DraronorSpriteBatch batch, Point start, Point end, Color color, int width)
		{
			// The rectangle's height becomes the line's length and its width the thickness, and
			// turning by the line's angle minus a quarter turn lays the height along the line. For
			// a horizontal line to the right the rotation is minus a quarter turn.
			double alpha = Math.Atan2 (end.Y - start.Y, end.X - start.X) - MathHelper.PiOver2;

			float dy = end.Y - start.Y;
			float dx = end.X - start.X;
			// The strip runs from start to the side of (dy, -dx), so the offset points the other way.
			Vector2 pointOffset = new Vector2 (-dy, dx);
			pointOffset.Normalize ();
			pointOffset *= width / 2f;

			// The half-width offset is cut to whole pixels. For a horizontal line to the right
			// with width 4, the start moves down 2 pixels, so the strip lies 2 pixels to either
			// side of the line.
			start.X += (int)(pointOffset.X + 0.5f);
			start.Y += (int)(pointOffset.Y + 0.5f);

			batch.Draw (tex, new Rectangle (start.X, start.Y, width,
				(int)(Math.Sqrt ((start.X - end.X) * (start.X - end.X) +
					(start.Y - end.Y) * (start.Y - end.Y)) + 0.5)),
				null, color, (float)alpha, new Vector2 (0, 0), SpriteEffects.None, 0);
		}
			

		public void DrawRectangle (DraronorSpriteBatch batch, Rectangle rect, Color color)
		{
			batch.Draw(tex, rect, color);
		}

		public void DrawSimpleMessage(DraronorSpriteBatch batch, int width, int height, Color borderColor, Color bodyColor, SpriteFont font, string text)
		{
			// The border rectangle is 2 pixels larger than the body and the body is drawn over it,
			// which leaves a 1-pixel frame. With an 800-wide viewport and width 200, the border
			// starts at x 299 and is 202 wide, and the body starts at x 300 and is 200 wide.
			DrawRectangle(batch, new Rectangle((batch.GraphicsDevice.Viewport.Width - width - 2) / 2,
				(batch.GraphicsDevice.Viewport.Height - height - 2) / 2, width + 2, height + 2), borderColor);
			DrawRectangle(batch, new Rectangle((batch.GraphicsDevice.Viewport.Width - width) / 2,
				(batch.GraphicsDevice.Viewport.Height - height) / 2, width, height), bodyColor);
			// The text is centered on the viewport, not fitted to the box, so text longer than
			// width spills past it.
			Vector2 size = font.MeasureString(text);
			batch.DrawString(font, text, new Vector2((batch.GraphicsDevice.Viewport.Width - size.X) / 2,
				(batch.GraphicsDevice.Viewport.Height - size.Y) / 2), Color.White);
		}

		/// <summary>
		/// Unlike GameButton.Contains, this uses OrigCenter and the unscaled texture size.
		/// </summary>
		public Rectangle GetButtonRect(GameButton button)
		{
			var buttonTexture = AssetHelper.GetTexture(button.ButtonTex);
			return new Rectangle((int)button.OrigCenter.X-buttonTexture.Width / 2, (int)button.OrigCenter.Y-buttonTexture.Height / 2,
				buttonTexture.Width,
				buttonTexture.Height);
		}

		public void DrawButton (DraronorSpriteBatch batch, GameButton button, bool selected, bool enabled = true, Color? baseColor = null, bool hover = false)
		{
			Color color = Color.White;
			if(baseColor.HasValue)
				color = baseColor.Value;
			// A disabled button is always grey, even when baseColor is given.
			if (!enabled)
				color = new Color (100, 100, 100, 255);

			var buttonTexture = AssetHelper.GetTexture (button.ButtonTex);

			if(selected && button.PressedButtonTex != null)
				buttonTexture = AssetHelper.GetTexture(button.PressedButtonTex);

			batch.Draw (buttonTexture, button.Center, null, color, 0.0f,
				new Vector2 (buttonTexture.Width / 2, buttonTexture.Height / 2), button.Scale, SpriteEffects.None, 0);
			// A selected button gets a second pass of the same texture at alpha 135 to lighten it.
			// Hover uses alpha 200 and shows only on a button that is enabled and not selected.
			if (selected)
				batch.Draw (buttonTexture, button.Center, null, new Color(255, 255, 255, 135), 0.0f,
					new Vector2 (buttonTexture.Width / 2, buttonTexture.Height / 2), button.Scale, SpriteEffects.None, 0);
			else if (hover && enabled)
				batch.Draw (buttonTexture, button.Center, null, new Color(255, 255, 255, 200), 0.0f,
					new Vector2 (buttonTexture.Width / 2, buttonTexture.Height / 2), button.Scale, SpriteEffects.None, 0);
		}
	}
}
