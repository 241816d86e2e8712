/*
 * Lays out the main menu twice, 1600 by 960 for landscape and 960 by 1600 for portrait, from the
 * same CreateButtons. Because of that, every button index means the same thing in both.
 * GetButtonState reads the saved match from settings to choose between Play and the New game and
 * Resume pair. ButtonSelected sends each index to a child dialog registered in Initialize, to the
 * game screen, or to a reward flow through InHouseProducts. OnResize rebuilds the theme for the
 * new orientation and sets the background.
 */
using System;
using Cribbage.Common.Properties;
using Cribbage.Common.Screens.Dialogs;
using Cribbage.Common.Screens.Popups;
using Cribbage.Common.Screens.Singles;
using Cribbage.Screens.Dialogs;
using Draronor;
using Draronor.Core;
using Microsoft.Xna.Framework;
using MonoStrap.MonoStrap.Extension;
using WombatUIHelpers;

namespace Cribbage.Screens
{
    /// <summary>
    /// The main menu: play (or new game and resume while a match is saved), and the ways into
    /// settings, leaderboard, achievements, rules, customization, free coins and the game's page.
    /// </summary>
    public class MainMenuScreen : DraronorGameComponent
    {
        /// <summary>
        /// These index the 11-element array from CreateButtons. The switch in ButtonSelected uses
        /// the same values.
        /// </summary>
        public const int
            PLAY_BUTTON = 0,
            NEWGAME_BUTTON = 1,
            RESUME_BUTTON = 2,
            SETTINGS_BUTTON = 3,
            LEADERBOARD_BUTTON = 4,
            ACHIVMENTS_BUTTON = 5,
            INSTRUCTIONS_BUTTON = 6,
            CUSTOMIZE_BUTTON = 7,
            FREECOINS_BUTTON = 8,
            FB_BUTTON = 9,
            PROMO_BUTTON = 10;

        const string FONT = "fonts/aller60menu";

        /// <summary>
        /// IsLandscapeMode(landscapeDraw) decides which of these two layouts is the one in use.
        /// </summary>
        DrawMode landscapeDraw = new DrawMode(1600, 960);
        DrawMode portraitDraw = new DrawMode(960, 1600);
        AdCrossPromoDialogUI crossPromoDialog;
        DifficultyDialog difficultyDialog;

        SettingsDialog settingsDialog;
        InstructionsScreen instructionsScreen;
        AchievementsDialog achievementsDialog;
        PurchaseDialog purchaseDialog;
        RewardDialog rewardDialog;
        StoreScreen storeScreen;
        LeaderboardDialog leaderboardDialog;

        public MainMenuScreen(DraronorGame game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            // Landscape puts all seven small buttons in one row from x 260 to 260 + 6 × 170 =
            // 1280, at y 820.
            InitializeDrawMode(landscapeDraw, CreateButtons(new Vector2(800, 470), new Vector2(800, 610), 150,
                new Vector2(260, 820), new Vector2(170, 0), new Vector2(1300, 540)));
            // Portrait puts four per row. The rowStep shifts the second row left and down, so it
            // starts at (280, 1350).
            InitializeDrawMode(portraitDraw, CreateButtons(new Vector2(480, 760), new Vector2(480, 900), 150,
                new Vector2(180, 1180), new Vector2(200, 0), new Vector2(780, 1350), 4, new Vector2(-700, 170)));
            keyboardButtonsEnabled = true;

            // Each dialog is registered as a child so it can be popped in from ButtonSelected or
            // the reward helpers.
            settingsDialog = new SettingsDialog(game);
            RegisterChild(settingsDialog);
            instructionsScreen = new InstructionsScreen(game);
            RegisterChild(instructionsScreen);
            achievementsDialog = new AchievementsDialog(game);
            RegisterChild(achievementsDialog);
            // Opened at the start when a daily bonus is due.
            RegisterChild(new DailyDialog(game));
            RegisterChild(purchaseDialog = new PurchaseDialog(game));
            RegisterChild(rewardDialog = new RewardDialog(game));
            RegisterChild(storeScreen = new StoreScreen(game));
            RegisterChild(leaderboardDialog = new LeaderboardDialog(game));
            RegisterChild(crossPromoDialog = new AdCrossPromoDialogUI(game));
            RegisterChild(difficultyDialog = new DifficultyDialog(game));
        }

        /// <summary>
        /// The big buttons stacked from play, the small ones in rows from rowStart, step apart, with
        /// perRow in a row and rowStep from one row to the next; the cross-promo grid at promoGrid.
        /// </summary>
        GameButton[] CreateButtons(Vector2 play, Vector2 second, float gap, Vector2 rowStart, Vector2 step, Vector2 promoGrid,
            int perRow = 7, Vector2 rowStep = default(Vector2))
        {
            // The size is PROMO_BUTTON + 1, so every constant above has a slot.
            var buttons = new GameButton[11];
            buttons[PROMO_BUTTON] = new GameButton(promoGrid, AdCrossPromoDialogUI.CommonAssets.GridButtonDefault, scale: 0.75f);
            buttons[PLAY_BUTTON] = new GameButton(play, "mainmenu/play", game.GetResourceString("MainMenu/Play"), FONT);
            // Resume shares Play's spot. GetButtonState never shows both at once, so they never
            // overlap on screen.
            buttons[RESUME_BUTTON] = new GameButton(play, "mainmenu/resume", game.GetResourceString("MainMenu/Resume"), FONT);
            buttons[NEWGAME_BUTTON] = new GameButton(second, "mainmenu/newgame", game.GetResourceString("MainMenu/NewGame"), FONT);

            // Each entry is a button index, its texture and its text key. The entry's order, not
            // the index, sets where it sits in the rows.
            var small = new[]
            {
                Tuple.Create(SETTINGS_BUTTON, "mainmenu/settings", "MainMenu/Settings"),
                Tuple.Create(LEADERBOARD_BUTTON, "mainmenu/leaderboard", "MainMenu/Leaderboard"),
                Tuple.Create(ACHIVMENTS_BUTTON, "mainmenu/achivments", "MainMenu/Achievements"),
                Tuple.Create(INSTRUCTIONS_BUTTON, "mainmenu/instructions", "MainMenu/Instructions"),
                Tuple.Create(CUSTOMIZE_BUTTON, "mainmenu/customize", "MainMenu/Customize"),
                Tuple.Create(FREECOINS_BUTTON, "mainmenu/freecoins", "MainMenu/FreeCoins"),
                Tuple.Create(FB_BUTTON, "mainmenu/fb", "MainMenu/Like"),
            };
            for (int i = 0; i < small.Length; i++)
            {
                // Column is i % perRow and row is i / perRow. For portrait, i = 5 gives column 1,
                // row 1, so the position is (180, 1180) + (200, 0) + (800 - 700, 170) = (480,
                // 1350). In landscape all seven sit in row 0.
                var position = rowStart + step * (i % perRow) + (step * perRow + rowStep) * (i / perRow);
                buttons[small[i].Item1] = new GameButton(position, small[i].Item2, game.GetResourceString(small[i].Item3), FONT);
            }
            return buttons;
        }

        /// <summary>
        /// A match is saved while the game screen left one in progress.
        /// </summary>
        bool MatchSaved
        {
            get
            {
                var data = AppSettingsManager.AppSettings.CurrentGameData;
                // Missing data, a missing key, or a stored value that converts to false all give
                // false. A null stored value converts to false.
                return data != null && data.TryGetValue("GameInProgress", out var inProgress) && Convert.ToBoolean(inProgress);
            }
        }

        protected override GameButtonState GetButtonState(int button)
        {
            // While a match is saved, Play is hidden and New game and Resume show; with none saved
            // it is the other way round.
            if (button == PLAY_BUTTON)
                return MatchSaved ? GameButtonState.NonClickableInvisible : GameButtonState.ClickableNormal;
            if (button == NEWGAME_BUTTON || button == RESUME_BUTTON)
                return MatchSaved ? GameButtonState.ClickableNormal : GameButtonState.NonClickableInvisible;
            return GameButtonState.ClickableNormal;
        }

        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);

            switch (button)
            {
                // Play and New game both open the difficulty dialog; neither starts a match here.
                case PLAY_BUTTON:
                case NEWGAME_BUTTON:
                    difficultyDialog.ChildPopIn();
                    break;
                case RESUME_BUTTON:
                    // Resume goes straight to the game screen by its name and skips the difficulty
                    // choice.
                    game.StartTransition(GameTheme.GAMEMODEL_SCREEN_NAME);
                    break;
                case SETTINGS_BUTTON:
                    settingsDialog.ChildPopIn();
                    break;
                case LEADERBOARD_BUTTON:
                    leaderboardDialog.ChildPopIn();
                    break;
                case ACHIVMENTS_BUTTON:
                    achievementsDialog.ChildPopIn();
                    break;
                case INSTRUCTIONS_BUTTON:
                    instructionsScreen.ChildPopIn();
                    break;
                case CUSTOMIZE_BUTTON:
                    // Customize opens the store screen with ShowType.CARD.
                    storeScreen.Show(ShowType.CARD);
                    break;
                case FREECOINS_BUTTON:
                    PlayFreeCoinsVideo();
                    break;
                case FB_BUTTON:
                    OpenOurPage();
                    break;
                case PROMO_BUTTON:
                    crossPromoDialog.ChildPopIn();
                    break;
            }
        }

        /// <summary>
        /// Coins for the main menu's video; with no video loaded, the coin store instead.
        /// </summary>
        void PlayFreeCoinsVideo()
        {
            var video = InHouseProducts.MainMenuVideo;
            // With no video to play, the coin purchase dialog opens instead.
            if (!video.CanPurchase)
            {
                purchaseDialog.ChildFadeIn();
                return;
            }
            // The handler is set before Purchase so that completion finds it in place. It shows
            // the video's coin amount.
            video.PurchaseComplete = () => ShowReward(RewardDialog.ShowType.VIDEO, video.Amount);
            video.Purchase();
        }

        /// <summary>
        /// The game's page: the first visit earns the Like reward.
        /// </summary>
        void OpenOurPage()
        {
            var like = InHouseProducts.Like;
            // Once the Like reward can no longer be bought, this button just opens the page.
            if (!like.CanPurchase)
            {
                ExternalPage.Open(StoreProperties.FACEBOOK_PAGE_URL);
                return;
            }
            // The reward shows as coins, with the Like product's amount.
            like.PurchaseComplete = () => ShowReward(RewardDialog.ShowType.COINS, like.Amount);
            like.Purchase();
        }

        void ShowReward(RewardDialog.ShowType type, int amount)
        {
            rewardDialog.Type = type;
            rewardDialog.Amount = amount;
            rewardDialog.ChildFadeIn();
        }

        /// <summary>
        /// Back on the main menu leaves the game, as on Android's first screen.
        /// </summary>
        internal override void OnBackButton()
        {
            game.Exit();
        }

        public override void OnResize()
        {
            base.OnResize();
            // Refresh must run first, because the next line reads the CurrentBackground it has
            // just rebuilt for this orientation.
            CribbageGame.CurrentTheme.Refresh(this.IsLandscapeMode(landscapeDraw));
            CribbageGame.SetBackground(CribbageGame.CurrentTheme.CurrentBackground);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            bool landscape = this.IsLandscapeMode(landscapeDraw);
            // The logo and the small logo below it use fixed positions for each orientation. The
            // small logo's position is passed through SnapToBottomDrawMode with the current
            // DrawMode.
            batch.DrawAssetCentered(AssetHelper.GetTexture("mainmenu/logo"), landscape ? new Vector2(800, 200) : new Vector2(480, 380), Color.White);
            batch.DrawAssetCentered(AssetHelper.GetTexture("mainmenu/rsglogo"),
                (landscape ? new Vector2(1470, 905) : new Vector2(480, 1530)).SnapToBottomDrawMode(DrawMode), Color.White);

            DrawAllButtons();
            // The promo grid's glow is drawn last, over its button, and it takes this frame's
            // gameTime.
            crossPromoDialog.DrawGridButton(DrawMode.Buttons[PROMO_BUTTON], AdCrossPromoDialogUI.CommonAssets.GridButtonGlow, gameTime);
        }
    }
}
