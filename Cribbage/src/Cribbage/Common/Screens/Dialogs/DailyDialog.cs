/*
 * Shows a daily bonus dialog on a 960×960 canvas with seven collect rows and a close button at
 * index 7. GetButtonState decides whether each row can be collected, using the controller's
 * current day index and the saved DailyBonusRewarded flags. Draw restyles every button from those
 * same flags on each frame. ButtonSelected credits the reward, marks the day as collected and
 * shows a shared RewardDialog child. The bonus state lives in AppSettingsManager.AppSettings and
 * DailyBonusController, so the dialog itself keeps only its buttons and that child.
 */
using Cribbage.Common.GameModel;
using MonoStrap.MonoStrap.UI;
using Draronor;
using System;

using Microsoft.Xna.Framework;
using Draronor.DraronorGames;

namespace Cribbage.Common.Screens.Dialogs
{
    public class DailyDialog : DraronorGameComponent
    {
        /// <summary>
        /// Button indices follow the order passed to InitializeDrawMode: 0 to 6 are the day rows
        /// and 7 is the close button added last, so this value also marks where the day buttons
        /// end.
        /// </summary>
        public readonly int CLOSE_BUTTON = 7;

        /// <summary>
        /// Canvas that all coordinates below are laid out in; 480,480 is its centre.
        /// </summary>
        private DrawMode drawMode = new DrawMode(960, 960);

        /// <summary>
        /// Created once in Initialize and reused for every collection; only its Amount changes
        /// between uses.
        /// </summary>
        private RewardDialog rewardDialog;

        public DailyDialog(DraronorGame game)
            : base(game)
        {

        }

        public override void Initialize()
        {
            base.Initialize();

            // The seven collect buttons are spaced 85 pixels apart, from y 290 to 800.
            // RefreshButtons overwrites their captions and textures on every frame, so the ones
            // given here only last until the first draw.
            InitializeDrawMode(drawMode,
                new GameButton(new Vector2(671, 290), "dailydialog/button", game.GetResourceString("DailyDialog/Collect"), "fonts/fradm40white", new Color(46, 23, 18), false, "sounds/button"),
                new GameButton(new Vector2(671, 375), "dailydialog/button", game.GetResourceString("DailyDialog/Collect"), "fonts/fradm40white", new Color(46, 23, 18), false, "sounds/button"),
                new GameButton(new Vector2(671, 460), "dailydialog/button", game.GetResourceString("DailyDialog/Collect"), "fonts/fradm40white", new Color(46, 23, 18), false, "sounds/button"),
                new GameButton(new Vector2(671, 545), "dailydialog/button", game.GetResourceString("DailyDialog/Collect"), "fonts/fradm40white", new Color(46, 23, 18), false, "sounds/button"),
                new GameButton(new Vector2(671, 630), "dailydialog/button", game.GetResourceString("DailyDialog/Collect"), "fonts/fradm40white", new Color(46, 23, 18), false, "sounds/button"),
                new GameButton(new Vector2(671, 715), "dailydialog/button", game.GetResourceString("DailyDialog/Collect"), "fonts/fradm40white", new Color(46, 23, 18), false, "sounds/button"),
                new GameButton(new Vector2(671, 800), "dailydialog/button", game.GetResourceString("DailyDialog/Collect"), "fonts/fradm40white", new Color(46, 23, 18), false, "sounds/button"),
                new GameButton(new Vector2(887, 110), "closebutton", null, null, null, false, "sounds/button")
                );

            rewardDialog = new RewardDialog(game);
            RegisterChild(rewardDialog);
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            // Reports both showing and hiding, using the runtime class name as the dialog name.
            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        protected override GameButtonState GetButtonState(int button)
        {
            // Only day buttons go through the bonus rules; the close button keeps the base state.
            if (button < CLOSE_BUTTON)
            {
                int index = DailyBonusController.Instance.GetCurrentIndex();

                // A row is clickable when its day has been reached and not yet collected, later
                // days show grey, and collected past days stay normal-coloured but inert. Example:
                // with current index 2 and day 0 already collected, button 0 is
                // NonClickableNormal, buttons 1 and 2 are clickable, and 3 to 6 are grey.
                if (button <= index && !AppSettingsManager.AppSettings.DailyBonusRewarded[button])
                    return GameButtonState.ClickableNormal;
                else if (button > index)
                    return GameButtonState.NonClickableGrey;
                else
                    return GameButtonState.NonClickableNormal;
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
            else
            {
                // Any index other than CLOSE_BUTTON is treated as a day, so REWARDS needs an
                // amount for each day button. Marking the day straight after crediting makes
                // GetButtonState return NonClickableNormal for it from then on, so the same reward
                // cannot be taken twice.
                AppSettingsManager.AppSettings.Currency += DailyBonusController.REWARDS[button];
                AppSettingsManager.AppSettings.DailyBonusRewarded[button] = true;

                // Amount is set before the fade-in so the child shows this day's reward.
                rewardDialog.Amount = DailyBonusController.REWARDS[button];
                rewardDialog.ChildFadeIn();

                // Collecting the final day's reward resets the controller.
                if (button == DailyBonusController.DAYS_COUNT - 1)
                    DailyBonusController.Instance.Reset();
            }
        }

        private void RefreshButtons()
        {
            // Iterates DAYS_COUNT rather than the button array, so DailyBonusRewarded and the
            // leading buttons must hold at least that many entries.
            for (int i = 0; i < DailyBonusController.DAYS_COUNT; i++)
            {
                if (!AppSettingsManager.AppSettings.DailyBonusRewarded[i])
                {
                    DrawMode.Buttons[i].ButtonTex = "dailydialog/button";
                    DrawMode.Buttons[i].Caption = game.GetResourceString("DailyDialog/Collect");
                }
                else
                {
                    DrawMode.Buttons[i].ButtonTex = "dailydialog/collectedbutton";
                    DrawMode.Buttons[i].Caption = game.GetResourceString("DailyDialog/Collected");
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // Refreshing inside Draw keeps textures and captions in step with the saved flags
            // without a separate update after a collection.
            RefreshButtons();

            batch.DrawAssetCentered(AssetHelper.GetTexture("dailydialog/dialog"), new Vector2(480, 480), Color.White);
            batch.DrawWrappedString(game.GetResourceString("DailyDialog/Title"), new Rectangle(110, 110, 680, 60), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));
            batch.DrawWrappedString(game.GetResourceString("DailyDialog/Caption"), new Rectangle(140, 175, 680, 60), FontMode.Center, VerticalAlign.Center, new Color(238, 219, 213), false, AssetHelper.GetBMFont("fonts/fradm40white"));

            // Length - 1 skips the close button, which is last in the array. Each strip is centred
            // on its button's Y and labelled with the 1-based day, so index 0 is passed to the Day
            // format string as 1.
            for (int i = 0; i < drawMode.Buttons.Length - 1; i++)
            {
                batch.DrawAssetCentered(AssetHelper.GetTexture("dailydialog/record"), new Vector2(480, drawMode.Buttons[i].Center.Y), Color.White);
                batch.DrawWrappedString(String.Format(game.GetResourceString("DailyDialog/Day"), i + 1), new Rectangle(175, (int)(drawMode.Buttons[i].Center.Y) - 30, 300, 60), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));
            }

            // Buttons are drawn last so they sit on top of the strips.
            DrawAllButtons();
        }
    }
}
