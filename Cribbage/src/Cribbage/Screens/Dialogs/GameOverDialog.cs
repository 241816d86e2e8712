/*
 * Shows the summary over the game screen once a round or a game ends. Before it is made visible,
 * its public fields must hold the round's outcome and the three hands. Initialize builds seven
 * buttons in a 960 by 960 layout: OK, the free-coins video, the checkbox, and four tabs. It also
 * builds a HandStatsOverlay that lists the hands' MoveResult entries. Making the dialog visible
 * selects the overview tab and plays a sound. After that, each tab press goes through SelectTab,
 * which re-shows the overlay, and Update and Draw pass input and drawing to the overlay by hand.
 */
using System;
using System.Collections.Generic;
using Cribbage.Common.Screens.Dialogs;
using Cribbage.Common.Screens.Popups;
using Cribbage.GameModel;
using Draronor;
using GameCore;
using Microsoft.Xna.Framework;

namespace Cribbage.Screens.Dialogs
{
    /// <summary>
    /// The summary of a round (EndRoundMode) or of a finished game: the points of each hand, then
    /// each hand's scoring on its own tab. Closing a round summary starts the next round; closing the
    /// game's goes back to the main menu.
    /// </summary>
    public class GameOverDialog : DraronorGameComponent
    {
        /// <summary>
        /// Each value is an index into the button array built in Initialize and into the DrawMode's
        /// buttons. The tabs must stay last and consecutive from OVERVIEW_TAB, because
        /// ButtonSelected treats every index at or above it as a tab, and SelectTab subtracts
        /// PLAYER_TAB to pick a hand.
        /// </summary>
        public readonly int
            OK_BUTTON = 0,
            FREE_BUTTON = 1,
            CHECKBOX_BUTTON = 2,
            OVERVIEW_TAB = 3,
            PLAYER_TAB = 4,
            CRIB_TAB = 5,
            OPONENT_TAB = 6;

        /// <summary>
        /// Nothing in this class assigns these fields. They are read in OnVisibleChanged,
        /// SelectTab, GetButtonState and Draw, so they must be set before the dialog becomes
        /// visible.
        /// </summary>
        public bool EndRoundMode;
        public bool HumanWin;
        public bool HumanCrib;
        public List<MoveResult> PlayerHand;
        public List<MoveResult> OponentHand;
        public List<MoveResult> Crib;

        /// <summary>
        /// All positions below are in this 960 by 960 space, with (480, 480) at its centre.
        /// </summary>
        private DrawMode drawMode = new DrawMode(960, 960);
        private HandStatsOverlay overlay;
        private RewardDialog rewardDialog;
        /// <summary>
        /// Holds the button index of the selected tab, 3 to 6. GetButtonState uses it to highlight
        /// that tab, and Draw uses it to pick the active marker.
        /// </summary>
        private int currentTab;

        public GameOverDialog(DraronorGame game) : base(game)
        {
        }

        GameModelUI GameModel
        {
            get { return game.GetGameModel<GameModelUI>(); }
        }

        public override void Initialize()
        {
            base.Initialize();

            // These two arrays run in parallel, in the same order as OVERVIEW_TAB through
            // OPONENT_TAB. The crib tab's caption stays generic here; the overlay gets its own
            // caption from SelectTab.
            var tabs = new[] { "gameover/overview1", "gameover/scoring1", "gameover/scoring2", "gameover/scoring3" };
            var captions = new[] { "GameOverDialog/Overview", "GameOverDialog/PlayerHand", "GameOverDialog/Crib", "GameOverDialog/OponentHand" };
            // The length is 3 + 4 = 7, which gives indices 0 to 6.
            var buttons = new GameButton[OVERVIEW_TAB + tabs.Length];
            buttons[OK_BUTTON] = new GameButton(new Vector2(640, 850), "gameover/okbutton", game.GetResourceString("OK"), "fonts/aller60menu", null, false, "sounds/button", 0.6f, 0, new Rectangle(80, 30, 200, 60));
            buttons[FREE_BUTTON] = new GameButton(new Vector2(320, 850), "gameover/freebutton", game.GetResourceString("GameOverDialog/FreeCoins"), "fonts/aller60menu", null, false, "sounds/button", 0.6f, 0, new Rectangle(80, 30, 200, 60));
            buttons[CHECKBOX_BUTTON] = new GameButton(new Vector2(150, 720), "gameover/checkbox");
            for (int i = 0; i < tabs.Length; i++)
            {
                // The tabs are centred on x = 480, 195 apart. For i = 0 to 3 this gives x = 187.5,
                // 382.5, 577.5 and 772.5.
                buttons[OVERVIEW_TAB + i] = new GameButton(new Vector2(480 + (i - 1.5f) * 195, 195), tabs[i], game.GetResourceString(captions[i]), "fonts/fradm40white", null, false, "sounds/button", 0.8f, 1);
            }
            InitializeDrawMode(drawMode, buttons);

            // Only the reward dialog is registered as a child. The overlay is not, so Update and
            // Draw must call it themselves.
            RegisterChild(rewardDialog = new RewardDialog(game));
            // The callback reads GameModel each time it runs, not once at construction.
            overlay = new HandStatsOverlay(game, new Rectangle(100, 245, 760, 400), result => GameModel.GetMessageForResult(result));
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            if (Visible)
            {
                SelectTab(OVERVIEW_TAB);
                // End of round comes first, so a round summary never plays the win or lose sound.
                game.SoundsEngine.PlaySoundEffect(EndRoundMode ? "sounds/endround" : HumanWin ? "sounds/win" : "sounds/lose");
            }

            // Runs on both show and hide, so analytics sees each change.
            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        void SelectTab(int tab)
        {
            currentTab = tab;
            // In round mode the crib is named as the human's or the opponent's, depending on
            // HumanCrib. For a finished game it is just the crib.
            string cribCaption = game.GetResourceString(!EndRoundMode ? "GameOverDialog/Crib" : HumanCrib ? "GameOverDialog/YourCrib" : "GameOverDialog/OponentCrib");
            // Tab to hand: overview gives max(0, 3 - 4) = 0, player gives 0, crib 1, opponent 2.
            // The overview and player tabs share hand 0 and differ only by ShowMode.
            overlay.Show(tab == OVERVIEW_TAB ? ShowMode.Overview : ShowMode.Scoring, (Hand)Math.Max(0, tab - PLAYER_TAB), PlayerHand, Crib, OponentHand, cribCaption);
        }

        internal override void OnBackButton()
        {
            // Back acts like OK, so it also starts the next round or leaves for the menu.
            ButtonSelected(OK_BUTTON);
        }

        protected override GameButtonState GetButtonState(int button)
        {
            if (button == FREE_BUTTON)
            {
                // One video a game, offered while one is loaded.
                if (!GameModel.CanPlayVideoAdsOnGameOverDialog)
                    return GameButtonState.NonClickableInvisible;
                // While a video may be offered, a video that cannot be bought right now shows the
                // button greyed instead of hidden.
                return InHouseProducts.GameOverVideo.CanPurchase ? GameButtonState.ClickableNormal : GameButtonState.NonClickableGrey;
            }
            if (button == CHECKBOX_BUTTON)
            {
                // Only a round summary has the checkbox; Draw checks the same condition before
                // drawing its check mark and label.
                return EndRoundMode ? GameButtonState.ClickableNormal : GameButtonState.NonClickableInvisible;
            }
            // Only tabs reach this point with a chance to match, since currentTab always holds a
            // tab index.
            if (button == currentTab)
            {
                return GameButtonState.ClickableHighlighted;
            }
            return GameButtonState.ClickableNormal;
        }

        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);

            if (button == OK_BUTTON)
            {
                // The dialog closes before the model is told to go on.
                ChildPopOut();
                if (EndRoundMode)
                {
                    GameModel.StartNewRound();
                }
                else
                {
                    // The game is over: back to the main menu, as the screen's menu button does.
                    GameModel.ButtonSelected(0);
                }
            }
            else if (button == FREE_BUTTON)
            {
                var video = InHouseProducts.GameOverVideo;
                // The handler is replaced on each press, so only the latest one runs. Clearing the
                // model's flag makes GetButtonState hide this button from then on.
                video.PurchaseComplete = () =>
                {
                    GameModel.CanPlayVideoAdsOnGameOverDialog = false;
                    rewardDialog.Type = RewardDialog.ShowType.VIDEO;
                    rewardDialog.Amount = video.Amount;
                    rewardDialog.ChildFadeIn();
                };
                video.Purchase();
            }
            else if (button == CHECKBOX_BUTTON)
            {
                // The setting is flipped and saved at once. Draw reads it each frame to show or
                // hide the check mark.
                AppSettingsManager.AppSettings.ShowScoreDialog = !AppSettingsManager.AppSettings.ShowScoreDialog;
                AppSettingsManager.SaveSettings();
            }
            else if (button >= OVERVIEW_TAB)
            {
                // Covers indices 3 to 6.
                SelectTab(button);
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            if (Enabled)
            {
                // The overlay gets touch and scroll input only while the dialog is enabled.
                overlay.Update(GetTrueTouchState(), game.GetScrollWheelDelta());
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            var model = GameModel;
            // The drawing order sets the layering: dialog, title, score, tab backdrop, overlay,
            // buttons, then the tab markers and checkbox row on top.
            batch.DrawAssetCentered(AssetHelper.GetTexture("gameover/dialog"), new Vector2(480, 480), Color.White);
            batch.DrawWrappedString(game.GetResourceString(EndRoundMode ? "GameOverDialog/RoundOver" : HumanWin ? "GameOverDialog/YouWin" : "GameOverDialog/YouLose"),
                new Rectangle(140, 70, 680, 60), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));
            // The score format gets the human's score as {0} and the AI's as {1}.
            batch.DrawWrappedString(string.Format(game.GetResourceString("GameOverDialog/Score"), model.HumanScore, model.AIScore),
                new Rectangle(140, 125, 680, 30), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawAssetCentered(AssetHelper.GetTexture("gameover/taboverlay"), new Vector2(480, 510), Color.White);
            overlay.Draw(batch);

            DrawAllButtons();

            // Each tab gets a marker 45 units below its centre: the active one for currentTab, the
            // inactive one for the rest.
            for (int i = OVERVIEW_TAB; i < drawMode.Buttons.Length; i++)
            {
                batch.DrawAssetCentered(AssetHelper.GetTexture(i == currentTab ? "gameover/active" : "gameover/deactive"), drawMode.Buttons[i].Center + new Vector2(0, 45), Color.White);
            }
            if (EndRoundMode)
            {
                if (AppSettingsManager.AppSettings.ShowScoreDialog)
                {
                    batch.DrawAssetCentered(AssetHelper.GetTexture("gameover/check"), drawMode.Buttons[CHECKBOX_BUTTON].Center, Color.White);
                }
                batch.DrawWrappedString(game.GetResourceString("GameOverDialog/ShowAfterRound"), new Rectangle(200, 695, 600, 50),
                    FontMode.LeftJustify, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));
            }
        }
    }
}
