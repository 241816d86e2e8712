/*
 * Shows a two-page tutorial reference dialog on a fixed 960 by 960 layout, with a close button and
 * left and right arrows. Initialize loads each page's rows from resource strings and sets the page
 * count, which GetButtonState, ButtonSelected and Draw all read, so Initialize has to run first.
 * The arrow buttons and the Left and Right keys both move the current page through ButtonSelected,
 * which clamps it, and showing the dialog again returns to the first page. Draw lays out the first
 * row of a page as a heading and each later row as a key on the left and a value on the right,
 * split at a colon.
 */
#region Using

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Draronor;

#endregion

namespace Cribbage.Common.Screens.Dialogs
{
    public class InfoDialog : DraronorGameComponent
    {
        /// <summary>
        /// Left at its default of 0, which matches the close button's position first in the array
        /// given to InitializeDrawMode; the two arrows match positions 1 and 2 the same way.
        /// </summary>
        public readonly int CLOSE_BUTTON;
        public readonly int RIGHT_ARROW = 1;
        public readonly int LEFT_ARROW = 2;
        /// <summary>
        /// Stays 0 until Initialize sets it from the number of pages, so the last-page checks
        /// depend on Initialize having run.
        /// </summary>
        public int PAGES_COUNT;
        /// <summary>
        /// Zero-based index into Pages, kept between 0 and PAGES_COUNT - 1 by ButtonSelected.
        /// </summary>
        private int currentPage;
        private DrawMode drawMode = new DrawMode(960, 960);

        /// <summary>
        /// Maps a page index to its rows: row 0 is the heading and every later row is expected to
        /// read as key:value.
        /// </summary>
        private Dictionary<int, List<string>> Pages =
            new Dictionary<int, List<string>>();

        public InfoDialog(DraronorGame game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            InitializeDrawMode(drawMode, new GameButton[]
            {
                 new GameButton(new Vector2(872, 120), "closebutton", scale : 0.75F),
                 new GameButton(new Vector2(825, 810), "tutorial/rightarrow", scale: 0.9F),
                 new GameButton(new Vector2(135, 810), "tutorial/leftarrow", scale: 0.9F)
            });

           
            Pages[0] = new List<string>{
                                                game.GetResourceString("Tutorial/Page3_1"),
                                                game.GetResourceString("Tutorial/Page3_2"),
                                                game.GetResourceString("Tutorial/Page3_3"),
                                                game.GetResourceString("Tutorial/Page3_4"),
                                                game.GetResourceString("Tutorial/Page3_5"),
                                                game.GetResourceString("Tutorial/Page3_6"),
                                                game.GetResourceString("Tutorial/Page3_7"),
                                                game.GetResourceString("Tutorial/Page3_8")
                                            };

          
            Pages[1] = new List<string>{
                                                game.GetResourceString("Tutorial/Page5_A"),
                                                game.GetResourceString("Tutorial/Page5_2"),
                                                game.GetResourceString("Tutorial/Page5_3"),
                                                game.GetResourceString("Tutorial/Page5_4"),
                                                game.GetResourceString("Tutorial/Page5_5"),
                                                game.GetResourceString("Tutorial/Page5_6"),
                                                game.GetResourceString("Tutorial/Page5_7"),
                                                game.GetResourceString("Tutorial/Page5_8"),
                                                game.GetResourceString("Tutorial/Page5_9"),
                                            };

           
            

            // Read after both pages are added, so it is 2 here.
            PAGES_COUNT = Pages.Count;

            RegisterDemandAssets("tutorial/dialog", "tutorial/leftarrow",
                              "tutorial/rightarrow", "tutorial/table1", "tutorial/table2");
        }

        internal override void OnBackButton()
        {
            // Routes the back button through ButtonSelected so it closes the dialog the same way
            // the close button does, base handling included.
            ButtonSelected(CLOSE_BUTTON);
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            if (Visible)
            {
                // Every time the dialog becomes visible it restarts on the first page instead of
                // the page it was closed on.
                currentPage = 0;
            }
            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        protected override GameButtonState GetButtonState(int button)
        {
            // Disable arrows when not available
            if (button == LEFT_ARROW && currentPage == 0)
            {
                return GameButtonState.NonClickableGrey;
            }
            // With two pages the right arrow greys out on index 1, and the left arrow greys out on
            // index 0.
            if (button == RIGHT_ARROW && currentPage == PAGES_COUNT - 1)
            {
                return GameButtonState.NonClickableGrey;
            }
            return base.GetButtonState(button);
        }

        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);

            if (button == CLOSE_BUTTON)
            {
                ChildPopOut();
            }
            else if (button == LEFT_ARROW)
            {
                // The clamp also keeps keyboard presses in range, since Update calls this even
                // while an arrow is greyed out; pressing Left on page 0 leaves it at 0.
                currentPage = Math.Max(currentPage - 1, 0);
            }
            else if (button == RIGHT_ARROW)
            {
                currentPage = Math.Min(currentPage + 1, PAGES_COUNT - 1);
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Left wins when both keys are pressed in the same frame, and each press goes through
            // ButtonSelected so the clamping applies.
            if (game.IsKeyPressed(Keys.Left))
            {
                ButtonSelected(LEFT_ARROW);
            }
            else if (game.IsKeyPressed(Keys.Right))
            {
                ButtonSelected(RIGHT_ARROW);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // Page 0 uses the first table artwork, and every other page uses the second.
            if (currentPage == 0)
            {
                batch.DrawAssetCentered(AssetHelper.GetTexture("tutorial/table1"), new Vector2(480, 480), Color.White);
            }
            else
            {
                batch.DrawAssetCentered(AssetHelper.GetTexture("tutorial/table2"), new Vector2(480, 480), Color.White);
            }

            batch.DrawWrappedString(game.GetResourceString("Tutorial/InfoTitle"),
                new Rectangle(180,
                    70, 600, 100), FontMode.Center
                    , VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));


            // The visible call shows a one-based counter such as 1 / 2; the second call draws the
            // last-page form, 2 / 2, in the same rectangle with zero alpha, so it never shows.
            batch.DrawWrappedString( AssetHelper.GetBMFont("fonts/fradm60light"),
                new WrappedTextCall(string.Format("{0} / {1}", (currentPage + 1).ToString(), PAGES_COUNT),
                    new Rectangle(410,
                        774, 140, 70), FontMode.Center, verticalAlign: VerticalAlign.Center),
                        new WrappedTextCall(string.Format("{0} / {1}", PAGES_COUNT, PAGES_COUNT),
                    new Rectangle(410,
                        774, 140, 70), FontMode.Center, VerticalAlign.Center, Color.White*0)
                    );

            DrawAllButtons();


            #region Draw Pages
            Rectangle contentRect = new Rectangle(80, 280, 800, 440);

            List<string> rows = Pages[currentPage];
            // Row height for the key and value rows: 66 on page 0 and 59 on page 1, which holds
            // one more row.
            float lineHeight = 66F;

            if (currentPage == 1)
            {
                lineHeight = 59F;
            }

            List<WrappedTextCall> calls = new List<WrappedTextCall>();

            for (int i = 0; i < rows.Count; i++)
            {
                string content = rows[i];

                // The first row is the page heading, placed in its own band above the content
                // area, from y 165 to 265.
                if (i == 0)
                {
                    calls.Add(new WrappedTextCall(content,
                        new Rectangle(80,
                            165, 800, 100), FontMode.LeftJustify, VerticalAlign.Center, Color.White, true));
                    continue;
                }

                // Row i sits at 280 plus lineHeight times (i - 1); for example, on page 1 the row
                // at index 8 lands at 280 + 59 * 7 = 693.
                Rectangle keyRect =
                    new Rectangle(80, (int) (contentRect.Y + lineHeight*(i - 1)), 600, (int) lineHeight);

                Rectangle valueRect =
                   new Rectangle(680, (int)(contentRect.Y + lineHeight * (i - 1)), 200, (int)lineHeight);

                // A row that does not split into exactly two parts draws nothing but still uses
                // its slot, because the position comes from i; a row with a second colon is
                // skipped this way.
                string[] keyValue = content.Split(':');

                if (keyValue.Length == 2)
                {
                    calls.Add(new WrappedTextCall(keyValue[0].Trim(),
                        keyRect, FontMode.LeftJustify, VerticalAlign.Center, Color.White, true));

                    calls.Add(new WrappedTextCall(keyValue[1].Trim(),
                        valueRect, FontMode.RightJustify, VerticalAlign.Center, Color.White, true));
                }
            }

            // All key and value texts for the page go out in one call with the smaller white font.
            batch.DrawWrappedString(AssetHelper.GetBMFont("fonts/fradm40white"),
                calls.ToArray());


            #endregion
        }
    }
}
