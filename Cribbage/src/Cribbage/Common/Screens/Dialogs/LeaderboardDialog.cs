/*
 * Shows a scrollable leaderboard list above a block of the player's own statistics.
 * LeaderboardHelper holds the window of score records, and the slider's percent says how far that
 * window is scrolled. Each Update reads the slider position before the helper delivers new records
 * and re-places the slider afterwards, so the view stays on the same rank. Resting the slider at
 * either end asks the helper for the previous or next records, and the find-me button calls
 * FindMe. Draw uses the same slider percent to offset the list rows, which are clipped to the list
 * area.
 */
using MonoStrap.MonoStrap.UI;
using Draronor;
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Draronor.DraronorGames;

namespace Cribbage.Common.Screens.Dialogs
{
    public class LeaderboardDialog : DraronorGameComponent
    {
        /// <summary>
        /// Indices follow the InitializeDrawMode order: close, slider, find-me.
        /// </summary>
        private const int CLOSE_BUTTON = 0;
        private const int SLIDER_BUTTON = 1;
        private const int FIND_ME_BUTTON = 2;

        private const int REQUEST_COUNT = 25;
        /// <summary>
        /// Vertical pixel spacing between list rows. The 360-pixel list area shows about five rows,
        /// which is why the code subtracts 5 from the record count when working out how far the
        /// list can scroll.
        /// </summary>
        private const int RECORD_HEIGHT = 70;

        private SliderButton slider;

        private readonly LeaderboardHelper _helper;
        /// <summary>
        /// Set when find-me is pressed and cleared on the next records update, so that one update
        /// resets the slider instead of keeping the current rank in view.
        /// </summary>
        private bool _findMe = false;

        private readonly DrawMode drawMode = new DrawMode(960, 960);

        public LeaderboardDialog(DraronorGame game) : base(game)
        {
            _helper = new LeaderboardHelper(game, CribbageGame.RANK_NAME, true, REQUEST_COUNT);
        }

        public override void Initialize()
        {
            base.Initialize();

            slider = new SliderButton(new Vector2(900, 380), "gameover/scrollbackground", null, null, null, false, "sounds/button", 1f, -1, null, 190, 0, "gameover/scroll");
            slider.Size = 200;

            InitializeDrawMode(drawMode,
                new GameButton(new Vector2(882, 108), "closebutton", null, null, null, false, "sounds/button"),
                slider,
                new GameButton(new Vector2(480, 620), "leaderboard/findme", game.GetResourceString("Leaderboard/FindMe"), "fonts/aller60menu", null, false, "sounds/button", 1, -1, new Rectangle(25, 7, 410, 50))
                );
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            if (Visible)
            {
                // Each showing starts from a reset slider with no pending find-me, and reseeds the
                // helper with the player's saved TotalScore.
                slider.Reset();
                _findMe = false;
                _helper.Reset(AppSettingsManager.AppSettings.TotalScore);
            }

            // Runs on both show and hide.
            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        protected override GameButtonState GetButtonState(int button)
        {
            if (button == FIND_ME_BUTTON)
            {
                // Greyed while the helper is loading, so a second find-me cannot be issued
                // mid-load.
                if (_helper.Loading)
                    return GameButtonState.NonClickableGrey;
            }

            return base.GetButtonState(button);
        }

        public override void ButtonSelected(int button)
        {
            if (button == CLOSE_BUTTON)
            {
                ChildPopOut();
            }
            else if (button == FIND_ME_BUTTON)
            {
                // The flag is raised before FindMe so that Update handles the records that answer
                // it as a jump.
                _findMe = true;
                _helper.FindMe();
            }

            base.ButtonSelected(button);
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Computed before _helper.Update() so it reflects the rank at the top of the view in
            // the old window. Example: TopIndex 50 with 25 records and the slider at 0.5 gives 50
            // + 20 × 0.5 = 60.
            float rank = _helper.TopIndex + Math.Max(_helper.Records.Count - 5, 0) * slider.GetPercent();

            // After new records arrive, a find-me jump resets the slider; otherwise the slider is
            // re-placed so the same rank stays in view, as far as the list reaches, even though
            // TopIndex and the record count changed.
            if (_helper.Update())
            {
                if (_findMe)
                {
                    _findMe = false;
                    slider.Reset();
                }
                else
                {
                    // Inverts the rank formula against the new window. Continuing the example, if
                    // TopIndex becomes 25 with 50 records, (60 - 25) / 45 ≈ 0.78 keeps rank 60 at
                    // the top. With five or fewer records nothing scrolls, so the percent is 0.
                    slider.SetPercentValue(_helper.Records.Count > 5 ? MathHelper.Clamp((rank - _helper.TopIndex) / (_helper.Records.Count - 5), 0, 1) : 0);
                }
            }

            // Exact comparisons, so the helper is asked for more only while the slider sits at an
            // end, and it is asked again on each frame the slider stays there.
            if (slider.GetPercent() == 0)
                _helper.LoadPrevious();
            else if (slider.GetPercent() == 1)
                _helper.LoadNext();

            // Touch and wheel input are handled only while the slider is clickable, the same
            // condition Draw uses to show it.
            if (GetButtonState(SLIDER_BUTTON) == GameButtonState.ClickableNormal)
            {
                // Same rectangle as the clipped list area in DrawListRows, so a touch that starts
                // on the rows drags the list while touches elsewhere drive the slider itself.
                Rectangle backgroundRect = new Rectangle(70, 200, 800, 360);
                bool inside = false;

                TouchCollection touches = GetTrueTouchState();
                if (touches.Count > 0)
                    inside = backgroundRect.Contains(new Point((int)touches[0].Position.X, (int)touches[0].Position.Y));

                if (inside)
                {
                    slider.UpdateTouchMove(touches);
                }
                else
                {
                    slider.Update(touches, buttonSelected[SLIDER_BUTTON]);
                }

                slider.Sensitive = 1f;

                // The sign is flipped before the delta is added to the slider percent.
                float delta = -game.GetScrollWheelDelta();
                if (delta != 0)
                {
                    // One record's share of the slider range, with 120 treated as one wheel notch.
                    // With 25 records a delta of 120 moves the slider by 0.04, and the result is
                    // clamped to 0..1.
                    float percent = 1f / _helper.Records.Count;

                    float value = slider.GetPercent() + delta / 120 * percent;
                    if (value < 0)
                        value = 0;
                    else if (value > 1)
                        value = 1;

                    slider.SetPercentValue(value);
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // Backgrounds go first so the title, buttons and text draw over them.
            batch.DrawAssetCentered(AssetHelper.GetTexture("leaderboard/dialog"), new Vector2(480, 480), Color.White);
            batch.DrawAssetCentered(AssetHelper.GetTexture("leaderboard/dialogoverlay"), new Vector2(480, 380), Color.White);
            batch.DrawAssetCentered(AssetHelper.GetTexture("leaderboard/statsoverlay"), new Vector2(480, 785), Color.White);
            batch.DrawWrappedString(game.GetResourceString("Leaderboard/Title"), new Rectangle(140, 10, 680, 200), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));

            DrawAllButtons();
            if (GetButtonState(SLIDER_BUTTON) == GameButtonState.ClickableNormal)
                slider.Draw(batch, true);

            batch.DrawWrappedString(game.GetResourceString("Leaderboard/GamesWon"), new Rectangle(67, 680, 140, 25), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(AppSettingsManager.AppSettings.WinningGames.ToString(), new Rectangle(60, 719, 150, 40), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));

            batch.DrawWrappedString(game.GetResourceString("Leaderboard/GamesPlayed"), new Rectangle(67, 774, 140, 25), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(AppSettingsManager.AppSettings.GamesPlayed.ToString(), new Rectangle(60, 813, 150, 40), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));

            batch.DrawWrappedString(game.GetResourceString("Leaderboard/Percentage"), new Rectangle(236, 680, 140, 25), FontMode.Center, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            // Win percentage, rounded to a whole number by Convert.ToInt32: 2 wins in 3 games
            // gives 66.67 and shows "67%". With no games played the division is skipped and 0% is
            // shown.
            float percent = 0;
            if (AppSettingsManager.AppSettings.GamesPlayed > 0)
            {
                percent = Convert.ToInt32((float)AppSettingsManager.AppSettings.WinningGames / AppSettingsManager.AppSettings.GamesPlayed * 100);
            }
            batch.DrawWrappedString(String.Format("{0}%", percent), new Rectangle(236, 750, 150, 60), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60white"));

            batch.DrawWrappedString(game.GetResourceString("Leaderboard/RoundsPlayed"), new Rectangle(468, 680, 140, 25), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(AppSettingsManager.AppSettings.RoundsPlayed.ToString(), new Rectangle(463, 719, 150, 40), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));

            batch.DrawWrappedString(game.GetResourceString("Leaderboard/SkunkWins"), new Rectangle(466, 774, 140, 25), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(AppSettingsManager.AppSettings.SkunkWins.ToString(), new Rectangle(466, 811, 150, 40), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));

            batch.DrawWrappedString(game.GetResourceString("Leaderboard/Average"), new Rectangle(705, 680, 140, 25), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(game.GetResourceString("Leaderboard/Pegging"), new Rectangle(655, 725, 85, 25), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(game.GetResourceString("Leaderboard/Hand"), new Rectangle(655, 770, 85, 25), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(game.GetResourceString("Leaderboard/Crib"), new Rectangle(655, 815, 85, 25), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));

            // Average points per round for pegging, hand and crib, each shown with one decimal and
            // guarded the same way against zero rounds. Example: 45 pegging points over 10 rounds
            // shows "4.5".
            float pegging = 0;
            if (AppSettingsManager.AppSettings.RoundsPlayed > 0)
            {
                pegging = (float)AppSettingsManager.AppSettings.PeggingScore / AppSettingsManager.AppSettings.RoundsPlayed;
            }
            batch.DrawWrappedString(String.Format("{0:F1}", pegging), new Rectangle(748, 719, 140, 40), FontMode.Center, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));

            float hand = 0;
            if (AppSettingsManager.AppSettings.RoundsPlayed > 0)
            {
                hand = (float)AppSettingsManager.AppSettings.HandScore / AppSettingsManager.AppSettings.RoundsPlayed;
            }
            batch.DrawWrappedString(String.Format("{0:F1}", hand), new Rectangle(748, 764, 140, 40), FontMode.Center, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));

            float crib = 0;
            if (AppSettingsManager.AppSettings.RoundsPlayed > 0)
            {
                crib = (float)AppSettingsManager.AppSettings.CribScore / AppSettingsManager.AppSettings.RoundsPlayed;
            }
            batch.DrawWrappedString(String.Format("{0:F1}", crib), new Rectangle(748, 809, 140, 40), FontMode.Center, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));

            DrawListRows();
        }

        private void DrawListRows()
        {
            // Pixel scroll of the list: the rows past the first five, times the row height, times
            // the slider percent. With 25 records at 0.5 this is 20 × 70 × 0.5 = 700, matching the
            // rank Update keeps in view.
            int recordOffset = (int)(Math.Max(_helper.Records.Count - 5, 0) * RECORD_HEIGHT * slider.GetPercent());
            // Centre Y of the first row at zero scroll; row i sits RECORD_HEIGHT × i lower, minus
            // the offset.
            int y = 240;

            batch.DrawWrappedString(game.GetResourceString("Leaderboard/Name"), new Rectangle(250, 140, 250, 50), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(game.GetResourceString("Leaderboard/Score"), new Rectangle(635, 140, 200, 50), FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));

            Rectangle recordArea = new Rectangle(70, 200, 800, 360);
            // Every record is drawn, and the clip rectangle hides rows scrolled outside the list
            // area; StopClipping has to follow the loop.
            batch.StartClipping(recordArea);

            for (int i = 0; i < _helper.Records.Count; i++)
            {
                ScoreRecord record = _helper.Records[i];
                string name = record.Name;
                long score = record.Score;
                int rank = record.Rank;

                Color color = Color.White;

                // The player's own row is tinted green, found by matching PlayerId against the
                // saved settings.
                if (record.PlayerId.Equals(AppSettingsManager.DraronorSettings.PlayerId))
                    color = new Color(182, 213, 103);

                batch.DrawAssetCentered(AssetHelper.GetTexture("leaderboard/record"), new Vector2(480, y + i * RECORD_HEIGHT - recordOffset), Color.White);
                // Text boxes run from 25 above to 25 below the row centre, so the text is centred
                // on the row texture. Example: row 2 at zero offset has centre 380 and a text box
                // from 355 to 405.
                batch.DrawWrappedString(rank.ToString(), new Rectangle(141, y + RECORD_HEIGHT * i - recordOffset - 25, 100, 50), FontMode.LeftJustify, VerticalAlign.Center, color, false, AssetHelper.GetBMFont("fonts/fradm60stroke"));
                batch.DrawWrappedString(name.ToString(), new Rectangle(250, y + RECORD_HEIGHT * i - recordOffset - 25, 250, 50), FontMode.LeftJustify, VerticalAlign.Center, color, false, AssetHelper.GetBMFont("fonts/fradm60stroke"));
                batch.DrawWrappedString(score.ToString(), new Rectangle(635, y + RECORD_HEIGHT * i - recordOffset - 25, 200, 50), FontMode.LeftJustify, VerticalAlign.Center, color, false, AssetHelper.GetBMFont("fonts/fradm60stroke"));
            }

            batch.StopClipping();
        }
    }
}
