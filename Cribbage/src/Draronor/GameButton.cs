/*
 * A plain data holder for an on-screen button: its current center and the center it was created
 * at, texture keys, caption styling, group, sound and scale, plus a hit test that takes the
 * button's size from its texture.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Draronor.Common;

namespace Draronor
{
	public class GameButton
	{
		public const string BUTTON_SOUND = "sounds/button";
		public const int DEFAULT_GROUP = -1;

		public Vector2 Center;
		public Vector2 OrigCenter;
		public string ButtonTex;
		public string Caption;
		public string ButtonFont;
		public string PressedButtonTex;
		public Color CaptionColor;
		public bool CaptionMultiline;
		public Rectangle? TextRectangle;
		public int GroupID;
		public String Sound;
		public float Scale;

		/// <summary>
		/// When both forms of an optional argument are given, the later one wins: layer over
		/// groupID, sfx over sound, and textRectangle over textBounds over textArea.
		/// PressedButtonTex is not set here, so it stays null until assigned.
		/// </summary>
		public GameButton(Vector2 position, string buttonTex, string caption = null, string font = null,
			Color? captionColor = null, bool captionMultiline = false,
			string sound = BUTTON_SOUND, float scale = 1f, int groupID = DEFAULT_GROUP, Rectangle? textRectangle = null,
			int hotKey = -1, string sfx = null, int? layer = null, Rectangle? textBounds = null, Rectangle? textArea = null)
		{
			Center = position;
			OrigCenter = Center;
			ButtonTex = buttonTex;
			Caption = caption;
			ButtonFont = font;
			CaptionColor = captionColor ?? Color.White;
			CaptionMultiline = captionMultiline;
			GroupID = layer ?? groupID;
			TextRectangle = textRectangle ?? textBounds ?? textArea;
			Scale = scale;
			Sound = sfx ?? sound;
		}

		/// <summary>
		/// The hit test uses the current Center and the scaled texture size, and the edges count as
		/// inside. For example, a texture 100 wide at scale 0.5 centered at x 200 accepts x from
		/// 175 to 225.
		/// </summary>
		public virtual bool Contains(Vector2 point)
		{
			var texture = AssetHelper.GetTexture(ButtonTex);
			var x = Center.X - Scale * texture.Width / 2f;
			var y = Center.Y - Scale * texture.Height / 2f;

			return point.X >= x && point.X <= x + Scale * texture.Width
				&& point.Y >= y && point.Y <= y + Scale * texture.Height;
		}
	}
}
