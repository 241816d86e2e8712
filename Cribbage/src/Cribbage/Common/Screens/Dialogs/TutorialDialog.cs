/*
 * Shows a paged tutorial dialog. Initialize fills eleven pages, where each page is a list of
 * localized strings and texture asset names, and registers four buttons and the textures to load
 * on demand. The arrow buttons and the Left and Right keys move currentPage within 0 to
 * PAGES_COUNT - 1, and GetButtonState greys or hides buttons to match that page. Draw lays out
 * each page either as evenly spaced rows or, on the two table pages, as label and score columns.
 * Closing or finishing sets ShownTutorialAlready and calls ChildPopOut.
 */
using System.Collections.Generic;
using Draronor;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace Cribbage.Common.Screens.Dialogs
{
	public class TutorialDialog : DraronorGameComponent
	{
		/// <summary>
		/// Layout coordinates below, such as the 480,480 centre used for every backdrop, fit inside
		/// this 960 by 960 size.
		/// </summary>
		DrawMode drawMode = new DrawMode(960, 960);

		/// <summary>
		/// These ids follow the order in which Initialize passes the four buttons to
		/// InitializeDrawMode: close, right arrow, left arrow, finish.
		/// </summary>
		public readonly int CLOSE_BUTTON = 0;
		public readonly int RIGHT_ARROW = 1;
		public readonly int LEFT_ARROW = 2;
		public readonly int FINISH_BUTTON = 3;

		/// <summary>
		/// Stays zero until the end of Initialize, then holds Pages.Count, which is 11.
		/// </summary>
		public int PAGES_COUNT = 0;
		/// <summary>
		/// Zero-based; the on-screen counter adds one.
		/// </summary>
		public int currentPage = 0;

		/// <summary>
		/// Pages[4] and Pages[7] use a table backdrop and DrawTablePage instead of DrawRegularPage.
		/// </summary>
		public int TABLE_PAGE_1 = 4;
		public int TABLE_PAGE_2 = 7;

		/// <summary>
		/// Entries are localized text or asset names; DrawRegularPage treats any entry containing
		/// "tutorial/tutorial" as a texture.
		/// </summary>
		Dictionary<int, List<string>> Pages = new Dictionary<int, List<string>>();

		public TutorialDialog(DraronorGame game) : base(game) { }
		public override void Initialize()
		{
			base.Initialize();
			InitializeDrawMode(drawMode,
				new GameButton(new Vector2(872, 120), "closebutton", null, null, null, false, "sounds/button", 0.75f, -1, null),
				new GameButton(new Vector2(825, 810), "tutorial/rightarrow", null, null, null, false, "sounds/button", 0.9f, -1, null),
				new GameButton(new Vector2(135, 810), "tutorial/leftarrow", null, null, null, false, "sounds/button", 0.9f, -1, null),
				new GameButton(new Vector2(480, 660), "tutorial/completebutton", game.GetResourceString("Tutorial/Complete"), "fonts/aller60menu", null, false, "sounds/button", 1, -1, new Rectangle(70, 40, 260, 84))
			);

			// Keys run from 0 to 10 without gaps, so currentPage indexes Pages directly.
			Pages[0] = new List<string>() { game.GetResourceString("Tutorial/Welcome") };
			Pages[1] = new List<string>() { game.GetResourceString("Tutorial/Page1_1"), game.GetResourceString("Tutorial/Page1_2"), game.GetResourceString("Tutorial/Page1_3") };
			Pages[2] = new List<string>() { "tutorial/tutorial1", game.GetResourceString("Tutorial/Page1_4") };
			Pages[3] = new List<string>() { game.GetResourceString("Tutorial/Page2_1"), game.GetResourceString("Tutorial/Page2_2"), game.GetResourceString("Tutorial/Page2_3") };
			// On a table page the first entry is the heading, and each later entry is drawn only
			// if it splits at ':' into exactly two parts.
			Pages[4] = new List<string>() { game.GetResourceString("Tutorial/Page3_1"), game.GetResourceString("Tutorial/Page3_2"), game.GetResourceString("Tutorial/Page3_3"), game.GetResourceString("Tutorial/Page3_4"), game.GetResourceString("Tutorial/Page3_5"), game.GetResourceString("Tutorial/Page3_6"), game.GetResourceString("Tutorial/Page3_7"), game.GetResourceString("Tutorial/Page3_8") };
			Pages[5] = new List<string>() { game.GetResourceString("Tutorial/Page4_1"), "tutorial/tutorial2", game.GetResourceString("Tutorial/Page4_2"), "tutorial/tutorial3", game.GetResourceString("Tutorial/Page4_3"), "tutorial/tutorial4" };
			Pages[6] = new List<string>() { game.GetResourceString("Tutorial/Page4_4"), "tutorial/tutorial5", game.GetResourceString("Tutorial/Page4_5"), "tutorial/tutorial6", game.GetResourceString("Tutorial/Page5_1") };
			Pages[7] = new List<string>() { game.GetResourceString("Tutorial/Page5_A"), game.GetResourceString("Tutorial/Page5_2"), game.GetResourceString("Tutorial/Page5_3"), game.GetResourceString("Tutorial/Page5_4"), game.GetResourceString("Tutorial/Page5_5"), game.GetResourceString("Tutorial/Page5_6"), game.GetResourceString("Tutorial/Page5_7"), game.GetResourceString("Tutorial/Page5_8"), game.GetResourceString("Tutorial/Page5_9") };
			Pages[8] = new List<string>() { game.GetResourceString("Tutorial/Page5_10") };
			Pages[9] = new List<string>() { game.GetResourceString("Tutorial/Page6_1"), "tutorial/tutorial7", game.GetResourceString("Tutorial/Page6_3"), "tutorial/tutorial8", game.GetResourceString("Tutorial/Page6_5"), "tutorial/tutorial9" };
			Pages[10] = new List<string>() { game.GetResourceString("Tutorial/End") };
			PAGES_COUNT = Pages.Count;

			RegisterDemandAssets("tutorial/tutorial1", "tutorial/tutorial2", "tutorial/tutorial3", "tutorial/tutorial4", "tutorial/tutorial5", "tutorial/tutorial6", "tutorial/tutorial7", "tutorial/tutorial8", "tutorial/tutorial9", "tutorial/tutorial10", "tutorial/dialog", "tutorial/leftarrow", "tutorial/rightarrow", "tutorial/completebutton", "tutorial/table1", "tutorial/table2");
		}

		/// <summary>
		/// Back acts like the close button, so it also marks the tutorial as shown.
		/// </summary>
		internal override void OnBackButton() { ButtonSelected(CLOSE_BUTTON); }

		protected override void OnVisibleChanged(object sender, EventArgs args)
		{
			base.OnVisibleChanged(sender, args);
			DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, this.GetType().Name);
		}

		/// <summary>
		/// Left is greyed on page 0. Right is greyed on the last page. Finish is visible only on
		/// the last page. On page 10, for example, right is grey and finish is clickable.
		/// </summary>
		protected override GameButtonState GetButtonState(int button)
		{
			if (button == LEFT_ARROW && currentPage == 0)
				return GameButtonState.NonClickableGrey;
			else if (button == RIGHT_ARROW)
			{
				// On any other page the right arrow falls through to the base state.
				if (currentPage == PAGES_COUNT - 1)
					return GameButtonState.NonClickableGrey;
			}
			else if (button == FINISH_BUTTON)
			{
				if (currentPage == PAGES_COUNT - 1)
					return GameButtonState.ClickableNormal;
				else return GameButtonState.NonClickableInvisible;
			}
			return base.GetButtonState(button);
		}

		/// <summary>
		/// Both close and finish persist ShownTutorialAlready before popping out. The arrows only
		/// change the page.
		/// </summary>
		public override void ButtonSelected(int button)
		{
			base.ButtonSelected(button);
			if (button == CLOSE_BUTTON)
			{
				AppSettingsManager.AppSettings.ShownTutorialAlready = true;
				ChildPopOut();
			}
			else if (button == LEFT_ARROW)
				currentPage = Math.Max(currentPage - 1, 0);
			else if (button == RIGHT_ARROW)
				currentPage = Math.Min(currentPage + 1, PAGES_COUNT - 1);
			else if (button == FINISH_BUTTON)
			{
				AppSettingsManager.AppSettings.ShownTutorialAlready = true;
				ChildPopOut();
			}
		}
		/// <summary>
		/// Keyboard presses reuse the click path. If both keys register, Left wins because it is
		/// checked first.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);
			if (game.IsKeyPressed(Keys.Left))
				ButtonSelected(LEFT_ARROW);
			else if (game.IsKeyPressed(Keys.Right))
				ButtonSelected(RIGHT_ARROW);
		}
		/// <summary>
		/// Drawing order is backdrop, title, page counter, buttons, then page content.
		/// </summary>
		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);
            // Table pages get their own backdrop textures in place of the plain dialog image.
            if (currentPage == TABLE_PAGE_1)
                batch.DrawAssetCentered(AssetHelper.GetTexture("tutorial/table1"), new Vector2(480, 480), Color.White);
            else if (currentPage == TABLE_PAGE_2)
                batch.DrawAssetCentered(AssetHelper.GetTexture("tutorial/table2"), new Vector2(480, 480), Color.White);
            else
                batch.DrawAssetCentered(AssetHelper.GetTexture("tutorial/dialog"), new Vector2(480, 480), Color.White);

			batch.DrawWrappedString(game.GetResourceString("Tutorial/Tutorial"), new Rectangle(180, 70, 600, 100), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));
			// A second, transparent call in the same rectangle carries the widest counter text,
			// such as "11 / 11", and draws nothing visible.
			batch.DrawWrappedString(AssetHelper.GetBMFont("fonts/fradm60light"), new WrappedTextCall(string.Format("{0} / {1}", (currentPage + 1).ToString(), PAGES_COUNT), new Rectangle(410, 774, 140, 70), FontMode.Center, VerticalAlign.Center, Color.White),
				new WrappedTextCall(string.Format("{0} / {1}", PAGES_COUNT, PAGES_COUNT), new Rectangle(410, 774, 140, 70), FontMode.Center, VerticalAlign.Center, Color.Transparent));
			DrawAllButtons();

            if (currentPage == TABLE_PAGE_1 || currentPage == TABLE_PAGE_2)
                DrawTablePage();
            else
                DrawRegularPage();
		}

        /// <summary>
        /// Splits the 580-pixel area into equal rows, one per entry, starting at y 170.
        /// </summary>
        private void DrawRegularPage()
        {
            Rectangle area = new Rectangle(80, 160, 800, 580);
            List<string> entries = Pages[currentPage];
            // The division is done in integers before conversion, so 6 entries give 96, not 96.67.
            // Every page in Pages has at least one entry.
            float rowHeight = area.Height / entries.Count;
            List<WrappedTextCall> calls = new List<WrappedTextCall>();
            for (int i = 0; i < entries.Count; i++)
            {
                string text = entries[i];
                if (text.Contains("tutorial/tutorial"))
                {
                    Texture2D texture = AssetHelper.GetTexture(text);
                    // The texture is centred at x 480. Its top edge lands at 170 + rowHeight * i,
                    // so with two entries (rowHeight 290) an image at i = 0 starts at 170.
                    batch.DrawAssetCentered(texture, new Vector2(480, 170 + texture.Height / 2 + rowHeight * i), Color.White);
                }
                else
                {
                    // With three entries, rowHeight is 193, so the text rows start at 170, 363 and
                    // 556.
                    Rectangle location = new Rectangle(80, (int)(170 + rowHeight * i), 800, (int)(rowHeight));
                    calls.Add(new WrappedTextCall(text, location, FontMode.LeftJustify, VerticalAlign.Center, Color.White, true));
                }
            }
            // All text rows go out in a single call after the images.
            batch.DrawWrappedString(AssetHelper.GetBMFont("fonts/fradm40white"), calls.ToArray());
        }

        /// <summary>
        /// Draws the heading, then one row per later entry with a left-justified label and a
        /// right-justified score.
        /// </summary>
        private void DrawTablePage()
        {
            Rectangle area = new Rectangle(80, 280, 800, 440);

            List<string> entries = Pages[currentPage];
            // Page 4 has seven rows, so 7 × 66 = 462 and the rows end at 742. Page 7 has eight
            // rows, so 8 × 59 = 472 and they end at 752.
            float rowHeight = 66;
            if (currentPage == TABLE_PAGE_2)
                rowHeight = 59;
            List<WrappedTextCall> calls = new List<WrappedTextCall>();
            for (int i = 0; i < entries.Count; i++)
            {
                string text = entries[i];
                // The first entry of a table page is a heading drawn above the table; the
                // remaining entries become rows starting at area.Y, so row i lands at 280 +
                // rowHeight * (i - 1).
                if (i == 0)
                {
                    calls.Add(new WrappedTextCall(text, new Rectangle(80, 164, 800, 100), FontMode.LeftJustify, VerticalAlign.Center, Color.White, true));
                }
                else
                {
                    // The label takes x 80 to 680 and the score takes x 680 to 880 in the same
                    // row.
                    Rectangle itemLocation = new Rectangle(80, (int)(area.Y + rowHeight * (i - 1)), 600, (int)(rowHeight));
                    Rectangle scoreLocation = new Rectangle(680, (int)(area.Y + rowHeight * (i - 1)), 200, (int)(rowHeight));
                    string[] parts = text.Split(':');
                    // An entry that does not split into two parts draws nothing, but it still
                    // occupies its row slot because i keeps advancing.
                    if (parts.Length == 2)
                    {
                        calls.Add(new WrappedTextCall(parts[0].Trim(), itemLocation, FontMode.LeftJustify, VerticalAlign.Center, Color.White, true));
                        calls.Add(new WrappedTextCall(parts[1].Trim(), scoreLocation, FontMode.RightJustify, VerticalAlign.Center, Color.White, true));
                    }
                }
            }
            // The heading and all rows are drawn together in one call with the 40-size font.
            batch.DrawWrappedString(AssetHelper.GetBMFont("fonts/fradm40white"), calls.ToArray());
        }
	}
}
