/*
 * Shows a scrollable list of achievement rows, lets the player claim each unlocked reward for
 * virtual currency, and opens a purchase dialog from the currency counter. Initialize builds one
 * button per row, followed by the close, slider and currency buttons, so button indices 0 to 12
 * are rows and 13 to 15 match the index constants. Each time the dialog becomes visible it
 * re-sorts the achievements into sortedAchivments, which RefreshButtons, GetButtonState,
 * ButtonSelected and Draw all read by row index. Update turns touch drags and the mouse wheel into
 * a slider percent. Draw converts that percent into a vertical offset for every row and its
 * button, then draws them inside a clipped list area. Claiming sets the flag, adds the reward to
 * the stored currency, saves settings and fires a coin particle burst.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Cribbage.Common.GameModel;
using Cribbage.Common.Screens.Dialogs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using MonoStrap.MonoStrap.Extension;
using MonoStrap.MonoStrap.UI;
using Draronor;

namespace Cribbage.Screens.Dialogs
{
    /// <summary>
    /// Rows are laid out in a 960 by 960 draw mode. Row i is centered at y = 294 + i * 125 before
    /// scrolling, and its button, overlay, badge and description all move together by the same
    /// scroll offset.
    /// </summary>
    public class AchievementsDialog : DraronorGameComponent
    {
        /// <summary>
        /// Button indices follow the order in which Initialize adds buttons: 13 row buttons take 0
        /// to 12, then close is 13, slider 14 and the currency counter 15. Reordering those Add
        /// calls breaks these constants.
        /// </summary>
        public readonly int CLOSE_BUTTON = 13;
        public readonly int SLIDER_BUTTON = 14;
        public readonly int VIRTUAL_CURRENCY = 15;
        /// <summary>
        /// Number of row buttons created, and so the number of achievements RefreshButtons can map
        /// to buttons without reaching index 13.
        /// </summary>
        public readonly int ACHIVMENTS_COUNT = 13;
        /// <summary>
        /// Vertical distance in pixels between rows, used for buttons, overlays, badges and
        /// descriptions alike; for example, row 3 sits at 294 + 3 * 125 = 669.
        /// </summary>
        public readonly int RECORD_SPACE = 125;
        private SliderButton slider;
        private DrawMode drawMode = new DrawMode(960, 960);
        /// <summary>
        /// Recomputed on every Update; when true, Draw shows the unclaimed-rewards message under
        /// the title.
        /// </summary>
        private bool anyUnClaimed;
        /// <summary>
        /// Scroll distance in pixels at full slider travel. Draw shifts rows up by scrollHeight
        /// times the slider percent, so a percent of 0.4 moves every row 400 pixels up.
        /// </summary>
        private int scrollHeight = 1000;
        /// <summary>
        /// Achievement order shown on screen, rebuilt each time the dialog becomes visible; list
        /// index, row index and button index are the same number.
        /// </summary>
        private List<Achievement> sortedAchivments;
        private PurchaseDialog purchaseDialog;

        public AchievementsDialog(DraronorGame game) : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            // Row buttons are created first so that their list positions equal their row indices.
            var mainButtons = InitializeAchivmentesButtons();

            mainButtons.Add(new GameButton(new Vector2(884f, 160f), "closebutton", null, null, null, false, "sounds/button", 1f, -1, null));
            // The slider is kept in a field because Update feeds it input and Draw reads its
            // percent and draws it directly.
            mainButtons.Add(slider = new SliderButton(new Vector2(890, 575), "achivments/scrollbackground", null, null, null, false, "sounds/button", 1f, -1, null, 555, 0, "achivments/scroll"));
            // Currency counter: Draw rewrites its caption every frame, and its TextRectangle
            // places the number within the texture.
            mainButtons.Add(new GameButton(new Vector2(846, 44), "gamemodel/currencybutton", "", "fonts/fradm40white", new Color(255, 237, 0), false, "sounds/button", 0.8f, -1, new Rectangle(65, 28, 150, 37)));


            // The order of this array fixes every button index used elsewhere in the class.
            InitializeDrawMode(drawMode, mainButtons.ToArray());
            RegisterDemandAssets(new[] { "achivments/claim", "achivments/claimed","achivments/dialog" , "achivments/locked", "achivments/lockedbadge", "achivments/recordoverlay", "achivments/scroll", "achivments/scrollbackground", "achivments/unlockedbadge" });

            // The purchase dialog is registered as a child so that ButtonSelected can fade it in
            // from the currency button.
            purchaseDialog = new PurchaseDialog(game);
            RegisterChild(purchaseDialog);
        }

        /// <summary>
        /// Creates the 13 row buttons with locked defaults. RefreshButtons overwrites their
        /// texture, caption, text area and position once the sorted list is known.
        /// </summary>
        private List<GameButton> InitializeAchivmentesButtons()
        {
            List<GameButton> achievementButtons = new List<GameButton>();
            for (var i = 0; i < ACHIVMENTS_COUNT; i++)
            {
                achievementButtons.Add(new GameButton(
                    new Vector2(745, 294 + i * RECORD_SPACE),
                    "achivments/locked",
                    null,
                    "fonts/fradm40white",
                    new Color(46, 23, 18),
                    false,
                    "sounds/button",
                    1f,
                    -1,
                    new Rectangle(5, 60, 148, 30)));
            }
            return achievementButtons;
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            if (Visible)
            {
                // Unclaimed rows come first, and within each group unlocked rows come before
                // locked ones. For unlocked-unclaimed A, locked B and claimed C, the order is A,
                // B, C. OrderBy is stable, so ties keep the manager's order.
                sortedAchivments =
                    CribbageGame.AchievementManager.Achivements.OrderBy(achievement => achievement.IsClaimed).ThenByDescending(achievement => achievement.IsUnlocked).ToList();

                // Scrolling resets to the top on each show so that row 0 is visible.
                slider.Reset();
                RefreshButtons();
                // Clears coin particles left over from a previous visit.
                ParticleManager.Instance.ClearParticles();
            }

            // Runs outside the Visible check, so it reports both showing and hiding.
            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        /// <summary>
        /// Sets each row button's look from its achievement's state: locked, claimed or claimable.
        /// Row i drives button i, so entries beyond ACHIVMENTS_COUNT would reach the close, slider
        /// and currency buttons. This must run again after any claim so that the row switches to
        /// its claimed look.
        /// </summary>
        private void RefreshButtons()
        {
            for (var i = 0; i < sortedAchivments.Count; i++)
            {
                var achievement = sortedAchivments[i];

                if (achievement.IsUnlocked == false)
                {
                    DrawMode.Buttons[i].ButtonTex = "achivments/locked";
                    DrawMode.Buttons[i].Caption = game.GetResourceString("Achievements/Locked");
                    DrawMode.Buttons[i].TextRectangle = new Rectangle(5, 60, 148, 30);
                    DrawMode.Buttons[i].OrigCenter = new Vector2(745, 294 + i * RECORD_SPACE);
                }
                else if (achievement.IsUnlocked && achievement.IsClaimed == true)
                {
                    DrawMode.Buttons[i].ButtonTex = "achivments/claimed";
                    // Center takes the old OrigCenter here. Draw replaces Center with OrigCenter
                    // plus the scroll offset on every frame anyway.
                    DrawMode.Buttons[i].Center = DrawMode.Buttons[i].OrigCenter;
                    DrawMode.Buttons[i].Caption = game.GetResourceString("Achievements/Claimed");
                    DrawMode.Buttons[i].TextRectangle = new Rectangle(5, 5, 148, 92);
                    // Claimed and locked rows keep x = 745. Claimable rows use 732 so the wider
                    // claim texture lines up. Y spacing is 294 + i*125, e.g. row 2 sits at 544.
                    DrawMode.Buttons[i].OrigCenter = new Vector2(745, 294 + i * RECORD_SPACE);
                }
                else
                {
                    // Claimable means unlocked but not yet claimed; the caption area sits lower
                    // and further right inside the claim texture.
                    DrawMode.Buttons[i].ButtonTex = "achivments/claim";
                    DrawMode.Buttons[i].Caption = game.GetResourceString("Achievements/ClaimReward");
                    DrawMode.Buttons[i].TextRectangle = new Rectangle(45, 80, 135, 30);
                    DrawMode.Buttons[i].OrigCenter = new Vector2(732, 294 + i * RECORD_SPACE);
                }
            }
        }

        internal override void OnBackButton()
        {
            base.OnBackButton();
        }

        /// <summary>
        /// Claimed rows return invisible, so neither their button nor its caption is drawn here,
        /// and Draw paints the claimed texture for them itself. Locked rows are visible but not
        /// clickable. Claimable rows and all non-row indices fall through to the base state.
        /// </summary>
        protected override GameButtonState GetButtonState(int button)
        {
            // Only row indices are checked; indices 13 to 15 go straight to the base.
            if (button < sortedAchivments.Count)
            {
                if (sortedAchivments[button].IsClaimed)
                    return GameButtonState.NonClickableInvisible;

                if (sortedAchivments[button].IsUnlocked == false)
                    return GameButtonState.NonClickableNormal;
            }

            return base.GetButtonState(button);
        }

        /// <summary>
        /// Routes presses by button index. Close pops the dialog. The slider needs nothing here
        /// because Update drives it. The currency counter opens the purchase dialog, and any other
        /// index is a row.
        /// </summary>
        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);

            if (button == CLOSE_BUTTON)
            {
                ChildPopOut();
            }
            else if (button != SLIDER_BUTTON)
            {
                if (button == VIRTUAL_CURRENCY)
                {
                    purchaseDialog.ChildFadeIn();
                }
                else
                {
                    var achievement = sortedAchivments[button];
                    // Re-checks the state so that pressing a locked or already claimed row does
                    // nothing.
                    if (achievement.IsUnlocked && achievement.IsClaimed == false)
                    {
                        ClaimAchivment(achievement);
                        // Only the button looks are refreshed, not the sort order, so the claimed
                        // row stays in place until the dialog is shown again.
                        RefreshButtons();
                        // Coins burst from 75 px left of the currency counter's laid-out center,
                        // snapped to the right edge of the draw mode as Draw snaps the counter, so
                        // the effect follows the counter's on-screen position.
                        ParticleManager.Instance.TriggerEffectInstance(new Vector2(DrawMode.Buttons[VIRTUAL_CURRENCY].OrigCenter.X - 75, DrawMode.Buttons[VIRTUAL_CURRENCY].OrigCenter.Y).SnapToRightDrawMode(DrawMode), "blowcoins", 0.05f);
                    }
                }
            }
        }

        /// <summary>
        /// Feeds touch and wheel input to the slider, recomputes anyUnClaimed and advances
        /// particles, once per frame.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            var touchInList = false;
            var touches = GetTrueTouchState();
            if (touches.Count > 0)
            {
                // Same rectangle that Draw clips the list to; only the first touch is tested.
                var listArea = new Rectangle(49, 225, 826, 696);
                touchInList = listArea.Contains(new Point((int)touches[0].Position.X, (int)touches[0].Position.Y));
            }

            // A touch inside the list drags the content. A touch elsewhere goes to the slider's
            // own Update together with its selected flag.
            if (touchInList)
                slider.UpdateTouchMove(touches);
            else
                slider.Update(touches, buttonSelected[SLIDER_BUTTON]);

            slider.Sensitive = 1;
            // The wheel delta is negated and divided by 10, so a delta of 120 becomes -12.
            slider.UpdateMouseWheel(-game.GetScrollWheelDelta() / 10f);


            anyUnClaimed = false;
            // Scans the settings list rather than sortedAchivments, and stops at the first
            // unlocked, unclaimed entry.
            foreach (var achievement in AppSettingsManager.AppSettings.Achivmentes)
            {
                if (achievement.IsUnlocked && achievement.IsClaimed == false)
                {
                    anyUnClaimed = true;
                    break;
                }
            }

            ParticleManager.Instance.Update(gameTime);
        }

        /// <summary>
        /// Draws in this order: background, currency caption and position, title, optional message,
        /// the clipped scrolling list, then close and currency buttons, slider and particles on
        /// top. Row button centers are recomputed here every frame from OrigCenter plus the scroll
        /// offset.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            batch.DrawAssetCentered(AssetHelper.GetTexture("achivments/dialog"), new Vector2(480, 530), Color.White);

            // N0 with the invariant culture groups thousands with commas and shows no decimals, so
            // 12345 becomes 12,345.
            DrawMode.Buttons[VIRTUAL_CURRENCY].Caption = string.Format(CultureInfo.InvariantCulture, "{0:N0}", AppSettingsManager.AppSettings.Currency);
            // Pins the currency counter to the top right of the draw mode on every frame.
            DrawMode.Buttons[VIRTUAL_CURRENCY].Center = drawMode.Buttons[VIRTUAL_CURRENCY].OrigCenter.SnapToRightTopDrawMode(drawMode);

            batch.DrawWrappedString(game.GetResourceString("Achievements/Achievements"),
                new Rectangle(140, 105, 680, 100),
                FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));


            // The message line appears only while Update has found an unclaimed reward.
            if (anyUnClaimed)
                batch.DrawWrappedString(game.GetResourceString("Achievements/UnclaimedMessage"),
                    new Rectangle(140, 190, 680, 42),
                    FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));

            var listArea = new Rectangle(49, 225, 826, 696);
            // Everything drawn until StopClipping is clipped to the list area, so rows scrolled
            // above y 225 or below y 921 are hidden.
            batch.StartClipping(listArea);
            // Descriptions are collected here and drawn in one batched call after the loop.
            var wrappedTextCalls = new WrappedTextCall[sortedAchivments.Count];
            // A slider percent of 0 gives top 0; a percent of 1 gives -1000, which moves row 12
            // from y 1794 up to y 794, inside the clip area.
            var top = scrollHeight * slider.GetPercent() * -1;

            for (var i = 0; i < sortedAchivments.Count; i++)
            {
                var achievement = sortedAchivments[i];
                var reward = GetReward(achievement);

                // The scroll offset also applies to the button, so its texture and caption move
                // with the row.
                DrawMode.Buttons[i].Center = DrawMode.Buttons[i].OrigCenter + new Vector2(0, top);

                batch.DrawAssetCentered(AssetHelper.GetTexture("achivments/recordoverlay"), new Vector2(460, 294 + i * RECORD_SPACE + top), Color.White);

                if (achievement.IsUnlocked)
                {
                    batch.DrawAssetCentered(AssetHelper.GetTexture("achivments/unlockedbadge"), new Vector2(127, 294 + i * RECORD_SPACE + top), Color.White);
                    if (achievement.IsClaimed == false)
                    {
                        // First pass of reward numbers, drawn in white before the buttons, 10
                        // pixels right of and 30 pixels above the button center.
                        var x = (int)DrawMode.Buttons[i].Center.X;
                        var y = (int)DrawMode.Buttons[i].Center.Y;

                        batch.DrawWrappedString(reward.ToString(),
                            new Rectangle(x + 10, y - 30, 65, 40),
                            FontMode.LeftJustify, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));
                    }
                }
                else
                {
                    batch.DrawAssetCentered(AssetHelper.GetTexture("achivments/lockedbadge"), new Vector2(127, 294 + i * RECORD_SPACE + top), Color.White);

                    // Locked rows also get a white reward number beneath their button.
                    if (achievement.IsClaimed == false)
                    {
                        var x = (int)DrawMode.Buttons[i].Center.X;
                        var y = (int)DrawMode.Buttons[i].Center.Y;

                        batch.DrawWrappedString(reward.ToString(),
                            new Rectangle(x + 10, y - 30, 65, 40),
                            FontMode.LeftJustify, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));

                    }
                }

                // The description box starts 24 pixels above the row center; for row 0 with no
                // scroll it spans y 270 to 320.
                wrappedTextCalls[i] = new WrappedTextCall(GetAchivmentDesc(achievement.AchievementType),
                    new Rectangle(193, (int)(270 + i * RECORD_SPACE + top), 440, 50), FontMode.LeftJustify, VerticalAlign.Center,
                    new Color(238, 219, 213), false, null);
            }

            // All descriptions share one font and are drawn in a single call.
            batch.DrawWrappedString(AssetHelper.GetBMFont("fonts/fradm40white"), wrappedTextCalls);
            // Row buttons are drawn between the two text passes, so the second pass lands on top
            // of the button textures.
            DrawAllButtons();

            // The second pass draws over the buttons. Claimable rows get dark reward numbers at
            // +15, -35. Claimed rows, whose buttons GetButtonState hides, get the claimed texture
            // and caption. Locked rows get dark numbers at the button's own x.
            for (var i = 0; i < sortedAchivments.Count; i++)
            {
                var achievement = sortedAchivments[i];
                var reward = GetReward(achievement);


                if (achievement.IsUnlocked)
                {
                    if (achievement.IsClaimed == false)
                    {
                        var x = (int)DrawMode.Buttons[i].Center.X;
                        var y = (int)DrawMode.Buttons[i].Center.Y;

                        batch.DrawWrappedString(reward.ToString(),
                            new Rectangle(x + 15, y - 35, 65, 40),
                            FontMode.LeftJustify, VerticalAlign.Center, new Color(46, 23, 18), false, AssetHelper.GetBMFont("fonts/fradm40white"));

                    }
                    else
                    {
                        var x = (int)DrawMode.Buttons[i].Center.X;
                        var y = (int)DrawMode.Buttons[i].Center.Y;

                        batch.DrawAssetCentered(AssetHelper.GetTexture("achivments/claimed"), DrawMode.Buttons[i].Center, Color.White);

                        batch.DrawWrappedString(game.GetResourceString("Achievements/Claimed"),
                            new Rectangle(x - 65, y - 17, 130, 40),
                            FontMode.LeftJustify, VerticalAlign.Center, new Color(46, 23, 18), false, AssetHelper.GetBMFont("fonts/fradm40white"));
                    }

                }
                else
                {
                    var x = (int)DrawMode.Buttons[i].Center.X;
                    var y = (int)DrawMode.Buttons[i].Center.Y;

                    batch.DrawWrappedString(reward.ToString(),
                        new Rectangle(x, y - 35, 65, 40),
                        FontMode.LeftJustify, VerticalAlign.Center, new Color(46, 23, 18), false, AssetHelper.GetBMFont("fonts/fradm40white"));
                }
            }

            // Close, currency and slider are drawn after clipping ends, so scrolling never hides
            // them.
            batch.StopClipping();

            DrawButton(CLOSE_BUTTON, Color.White);
            // The currency counter is drawn at full opacity using its current state.
            DrawButtonsGroup(VIRTUAL_CURRENCY);

            // It is drawn again, forced to the clickable look, at the opacity returned by
            // GetChildTransitionValue.
            var fadeInValue = GetChildTransitionValue();
            DrawButtonsGroup(fadeInValue, GameButtonState.ClickableNormal, VIRTUAL_CURRENCY);
            slider.Draw(batch, true);

            // Particles are drawn last so that the coins fly over the dialog and its buttons.
            ParticleManager.Instance.Draw(batch, DrawMode, Vector2.One, Vector2.Zero);
        }

        /// <summary>
        /// Maps each achievement type to a localized description through its resource key. A type
        /// without a case throws ArgumentOutOfRangeException, which Draw reaches for any row of
        /// that type.
        /// </summary>
        public string GetAchivmentDesc(AchievementType achievementType)
        {
            switch (achievementType)
            {
                case AchievementType.Got1000Score:
                    return game.GetResourceString("Achievements/Get1000");
                case AchievementType.Got10000Score:
                    return game.GetResourceString("Achievements/Get10000");
                case AchievementType.Got100000Score:
                    return game.GetResourceString("Achievements/Get100000");
                case AchievementType.Score10InSingle:
                    return game.GetResourceString("Achievements/10Single");
                case AchievementType.Score20InSingle:
                    return game.GetResourceString("Achievements/20Single");
                case AchievementType.Score30InSingle:
                    return game.GetResourceString("Achievements/30Single");
                case AchievementType.ScoreFlush:
                    return game.GetResourceString("Achievements/Flush");
                case AchievementType.Score5Straight:
                    return game.GetResourceString("Achievements/Straight");
                case AchievementType.ScoreFourOfKind:
                    return game.GetResourceString("Achievements/4Kings");
                case AchievementType.WinFirst:
                    return game.GetResourceString("Achievements/WinFirst");
                case AchievementType.Win10:
                    return game.GetResourceString("Achievements/Win10");
                case AchievementType.Win50:
                    return game.GetResourceString("Achievements/Win50");
                case AchievementType.SkunkWin:
                    return game.GetResourceString("Achievements/SkunkWin");
                default:
                    throw new ArgumentOutOfRangeException("achievementType", achievementType, null);
            }
        }

        /// <summary>
        /// Marks the achievement claimed and credits its reward before saving, so both changes go
        /// into the same save. It does not check the state itself; ButtonSelected calls it only for
        /// unlocked, unclaimed rows.
        /// </summary>
        private void ClaimAchivment(Achievement achievement)
        {
            achievement.IsClaimed = true;

            AppSettingsManager.AppSettings.Currency += GetReward(achievement);
            GameServicesHelper.Instance.SaveSettings();
        }

        /// <summary>
        /// Fixed currency reward per type; the 13 listed types total 2200. Draw shows these amounts
        /// and ClaimAchivment adds them, and an unlisted type throws.
        /// </summary>
        private int GetReward(Achievement achievement)
        {
            switch (achievement.AchievementType)
            {
                case AchievementType.Got1000Score:
                    return 100;
                case AchievementType.Got10000Score:
                    return 200;
                case AchievementType.Got100000Score:
                    return 500;
                case AchievementType.Score10InSingle:
                    return 100;
                case AchievementType.Score20InSingle:
                    return 200;
                case AchievementType.Score30InSingle:
                    return 300;
                case AchievementType.ScoreFlush:
                    return 100;
                case AchievementType.Score5Straight:
                    return 100;
                case AchievementType.ScoreFourOfKind:
                    return 100;
                case AchievementType.WinFirst:
                    return 100;
                case AchievementType.Win10:
                    return 100;
                case AchievementType.Win50:
                    return 200;
                case AchievementType.SkunkWin:
                    return 100;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// Draws the given buttons at full opacity.
        /// </summary>
        public void DrawButtonsGroup(params int[] buttons)
        {
            DrawButtonsGroup(1f, buttons);
        }

        /// <summary>
        /// Draws the listed buttons at the given opacity, taking each one's state from
        /// GetButtonState. Textures are drawn first for every visible button. Captions follow only
        /// when the draw mode has a button group mapping, and only for buttons whose GroupID is -1.
        /// </summary>
        public void DrawButtonsGroup(float opacity, params int[] buttons)
        {
            GameButtonState state;
            for (var i = 0; i < buttons.Length; i++)
            {
                state = GetButtonState(buttons[i]);
                if (state == GameButtonState.NonClickableInvisible || state == GameButtonState.ClickableInvisible)
                    continue;

                // The pressed flag combines selection, the highlighted states and keyboard focus.
                // The enabled flag is true for the four normal and highlighted states.
                game.Util.DrawButton(batch, DrawMode.Buttons[buttons[i]],
                    buttonSelected[buttons[i]] ||
                    state == GameButtonState.ClickableHighlighted ||
                    state == GameButtonState.NonClickableHighlighted ||
                    curKeyboardButton == buttons[i],
                    state == GameButtonState.ClickableNormal || state == GameButtonState.ClickableHighlighted || state == GameButtonState.NonClickableNormal ||
                        state == GameButtonState.NonClickableHighlighted,
                    Color.White * opacity, buttonHover[buttons[i]]);
            }

            // Without a group mapping, no captions are drawn at all.
            if (DrawMode.ButtonGroupMapping == null)
                return;

            var wrappedTextCalls = new List<WrappedTextCall>();

            var drawAgain = false;
            for (var i = 0; i < buttons.Length; i++)
            {
                var button = DrawMode.Buttons[buttons[i]];
                var texture = AssetHelper.GetTexture(button.ButtonTex);

                state = GetButtonState(buttons[i]);
                if (state == GameButtonState.NonClickableInvisible || state == GameButtonState.ClickableInvisible)
                    continue;

                var color = Color.White;
                switch (state)
                {
                    case GameButtonState.ClickableHighlighted:
                    case GameButtonState.NonClickableHighlighted:
                    case GameButtonState.NonClickableNormal:
                    case GameButtonState.ClickableNormal:
                        if ((buttonSelected[buttons[i]] || state == GameButtonState.ClickableHighlighted ||
                             state == GameButtonState.NonClickableHighlighted || curKeyboardButton == buttons[i]))
                        {
                            color = new Color(255, 255, 255, 135);
                        }
                        break;
                    default:
                        color = new Color(100, 100, 100, 255);
                        break;
                }

                if (button.ButtonFont != null && button.ButtonFont.Length > 0)
                {
                    var bitmapFont = AssetHelper.GetBMFont(button.ButtonFont);

                    var width = texture.Width * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;
                    var height = texture.Height * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;

                    var rect = new Rectangle(
                        (int)((button.Center.X - (width / 2)) + 0.5), (int)((button.Center.Y - (height / 2)) + 0.5),
                        (int)(width + 0.5), (int)(height + 0.5));

                    if (button.TextRectangle.HasValue)
                    {
                        rect = new Rectangle(
                            (int)((button.Center.X - (texture.Width / 2)) + button.TextRectangle.Value.Left + 0.5),
                            (int)((button.Center.Y - (texture.Height / 2)) + button.TextRectangle.Value.Top + 0.5),
                            button.TextRectangle.Value.Width, button.TextRectangle.Value.Height);
                    }

                    wrappedTextCalls.Add(new WrappedTextCall(button.Caption, rect, FontMode.Center, VerticalAlign.Center, color * opacity, button.CaptionMultiline, null));
                    drawAgain = true;
                }
            }

            // Draws the captions of ungrouped buttons directly, each with its own bitmap font.
            for (var i = 0; i < buttons.Length; i++)
            {
                var button = DrawMode.Buttons[buttons[i]];
                if (button.GroupID != -1)
                    continue;

                var texture = AssetHelper.GetTexture(button.ButtonTex);

                state = GetButtonState(buttons[i]);
                if (state == GameButtonState.NonClickableInvisible || state == GameButtonState.ClickableInvisible)
                    continue;

                // The caption uses the button's own color, at alpha 135 when the button is
                // pressed, highlighted or keyboard focused. Any other state turns it grey, 100,
                // 100, 100.
                var color = button.CaptionColor;
                switch (state)
                {
                    case GameButtonState.ClickableHighlighted:
                    case GameButtonState.NonClickableHighlighted:
                    case GameButtonState.NonClickableNormal:
                    case GameButtonState.ClickableNormal:
                        if ((buttonSelected[buttons[i]] || state == GameButtonState.ClickableHighlighted ||
                             state == GameButtonState.NonClickableHighlighted || curKeyboardButton == buttons[i]))
                        {
                            color = new Color(button.CaptionColor, 135);
                        }
                        break;
                    default:
                        color = new Color(100, 100, 100, 255);
                        break;
                }

                if (button.ButtonFont != null && button.ButtonFont.Length > 0)
                {
                    var bitmapFont = AssetHelper.GetBMFont(button.ButtonFont);

                    // Without a TextRectangle, the caption box is the texture size scaled by
                    // BUTTON_TEXT_SCALE_CONST and centered on the button, rounded by adding 0.5
                    // before the int cast.
                    var width = texture.Width * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;
                    var height = texture.Height * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;

                    var rect = new Rectangle(
                        (int)((button.Center.X - (width / 2)) + 0.5), (int)((button.Center.Y - (height / 2)) + 0.5),
                        (int)(width + 0.5), (int)(height + 0.5));

                    // A TextRectangle is an offset from the texture's top-left corner. For a 200
                    // by 80 texture centered at (846, 44), the offset (65, 28, 150, 37) gives a
                    // caption box at (811, 32) sized 150 by 37.
                    if (button.TextRectangle.HasValue)
                    {
                        rect = new Rectangle(
                            (int)((button.Center.X - (texture.Width / 2)) + button.TextRectangle.Value.Left + 0.5),
                            (int)((button.Center.Y - (texture.Height / 2)) + button.TextRectangle.Value.Top + 0.5),
                            button.TextRectangle.Value.Width, button.TextRectangle.Value.Height);
                    }

                    batch.DrawWrappedString(button.Caption, rect, FontMode.Center, VerticalAlign.Center, color * opacity, button.CaptionMultiline, bitmapFont);
                }
            }
        }

        /// <summary>
        /// Draws the same way as the overload above, except that every listed button uses the given
        /// state instead of GetButtonState, so a caller can force a look such as ClickableNormal.
        /// </summary>
        public void DrawButtonsGroup(float opacity, GameButtonState state, params int[] buttons)
        {
            for (var i = 0; i < buttons.Length; i++)
            {
                // The state is the same for every button, so an invisible state skips every
                // texture.
                if (state == GameButtonState.NonClickableInvisible || state == GameButtonState.ClickableInvisible)
                    continue;

                game.Util.DrawButton(batch, DrawMode.Buttons[buttons[i]],
                    buttonSelected[buttons[i]] ||
                    state == GameButtonState.ClickableHighlighted ||
                    state == GameButtonState.NonClickableHighlighted ||
                    curKeyboardButton == buttons[i],
                    state == GameButtonState.ClickableNormal || state == GameButtonState.ClickableHighlighted || state == GameButtonState.NonClickableNormal ||
                        state == GameButtonState.NonClickableHighlighted,
                    Color.White * opacity, buttonHover[buttons[i]]);
            }

            if (DrawMode.ButtonGroupMapping == null)
                return;

            var wrappedTextCalls = new List<WrappedTextCall>();

            var drawAgain = false;
            for (var i = 0; i < buttons.Length; i++)
            {
                var button = DrawMode.Buttons[buttons[i]];
                var texture = AssetHelper.GetTexture(button.ButtonTex);

                if (state == GameButtonState.NonClickableInvisible || state == GameButtonState.ClickableInvisible)
                    continue;

                var color = Color.White;
                switch (state)
                {
                    case GameButtonState.ClickableHighlighted:
                    case GameButtonState.NonClickableHighlighted:
                    case GameButtonState.NonClickableNormal:
                    case GameButtonState.ClickableNormal:
                        if ((buttonSelected[buttons[i]] || state == GameButtonState.ClickableHighlighted ||
                             state == GameButtonState.NonClickableHighlighted || curKeyboardButton == buttons[i]))
                        {
                            color = new Color(255, 255, 255, 135);
                        }
                        break;
                    default:
                        color = new Color(100, 100, 100, 255);
                        break;
                }

                if (button.ButtonFont != null && button.ButtonFont.Length > 0)
                {
                    var bitmapFont = AssetHelper.GetBMFont(button.ButtonFont);

                    var width = texture.Width * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;
                    var height = texture.Height * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;

                    var rect = new Rectangle(
                        (int)((button.Center.X - (width / 2)) + 0.5), (int)((button.Center.Y - (height / 2)) + 0.5),
                        (int)(width + 0.5), (int)(height + 0.5));

                    if (button.TextRectangle.HasValue)
                    {
                        rect = new Rectangle(
                            (int)((button.Center.X - (texture.Width / 2)) + button.TextRectangle.Value.Left + 0.5),
                            (int)((button.Center.Y - (texture.Height / 2)) + button.TextRectangle.Value.Top + 0.5),
                            button.TextRectangle.Value.Width, button.TextRectangle.Value.Height);
                    }

                    wrappedTextCalls.Add(new WrappedTextCall(button.Caption, rect, FontMode.Center, VerticalAlign.Center, color * opacity, button.CaptionMultiline, null));
                    drawAgain = true;
                }


            }

            // Ungrouped captions use the same color rule, applied to the forced state.
            for (var i = 0; i < buttons.Length; i++)
            {
                var button = DrawMode.Buttons[buttons[i]];
                if (button.GroupID != -1)
                    continue;

                var texture = AssetHelper.GetTexture(button.ButtonTex);

                if (state == GameButtonState.NonClickableInvisible || state == GameButtonState.ClickableInvisible)
                    continue;

                var color = button.CaptionColor;
                switch (state)
                {
                    case GameButtonState.ClickableHighlighted:
                    case GameButtonState.NonClickableHighlighted:
                    case GameButtonState.NonClickableNormal:
                    case GameButtonState.ClickableNormal:
                        if ((buttonSelected[buttons[i]] || state == GameButtonState.ClickableHighlighted ||
                             state == GameButtonState.NonClickableHighlighted || curKeyboardButton == buttons[i]))
                        {
                            color = new Color(button.CaptionColor, 135);
                        }
                        break;
                    default:
                        color = new Color(100, 100, 100, 255);
                        break;
                }

                if (button.ButtonFont != null && button.ButtonFont.Length > 0)
                {
                    var bitmapFont = AssetHelper.GetBMFont(button.ButtonFont);

                    var width = texture.Width * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;
                    var height = texture.Height * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;

                    var rect = new Rectangle(
                        (int)((button.Center.X - (width / 2)) + 0.5), (int)((button.Center.Y - (height / 2)) + 0.5),
                        (int)(width + 0.5), (int)(height + 0.5));

                    if (button.TextRectangle.HasValue)
                    {
                        rect = new Rectangle(
                            (int)((button.Center.X - (texture.Width / 2)) + button.TextRectangle.Value.Left + 0.5),
                            (int)((button.Center.Y - (texture.Height / 2)) + button.TextRectangle.Value.Top + 0.5),
                            button.TextRectangle.Value.Width, button.TextRectangle.Value.Height);
                    }

                    batch.DrawWrappedString(button.Caption, rect, FontMode.Center, VerticalAlign.Center, color * opacity, button.CaptionMultiline, bitmapFont);
                }
            }
        }
    }
}
