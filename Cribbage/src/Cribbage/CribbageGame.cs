using System;
using Cribbage.Common.GameModel;
using Cribbage.Common.Screens.Dialogs;
using Cribbage.Common.Util;
using Cribbage.GameModel;
using Cribbage.Screens;
using Draronor;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Cribbage
{
    /// <summary>
    /// The cribbage game: its screens (loading, main menu), theme, background and achievements.
    /// </summary>
    public class CribbageGame : DraronorGame
    {
        public const string LOADING_SCREEN_NAME = "loading";
        public const string MAIN_MENU_SCREEN_NAME = "mainMenu";
        /// <summary>
        /// The leaderboard the total score goes to.
        /// </summary>
        public static string RANK_NAME = "cribbage_total_score";

        static string background;
        static AchievmentManager achievementManager;

        public static CribbageGame Current { get; private set; }
        /// <summary>
        /// Over the settings' list; settings restored from the cloud bring a new one.
        /// </summary>
        public static AchievmentManager AchievementManager
        {
            get
            {
                var achievements = AppSettingsManager.AppSettings.Achivmentes;
                if (achievementManager == null || achievementManager.Achivements != achievements)
                    achievementManager = new AchievmentManager(achievements);
                return achievementManager;
            }
        }

        public static GameTheme CurrentTheme { get; private set; }
        /// <summary>
        /// Cards are drawn from the double-size sheets on large displays.
        /// </summary>
        public static bool Use2xCardAssets { get; private set; }

        public CribbageGame()
        {
            Current = this;
            CurrentTheme = new GameTheme();
            Window.Title = "Cribbage";
            // A new session (SessionCounter) is what the review prompt counts.
            SessionCounter.RegisterNewSessionCallback(count => AppSettingsManager.AppSettings.Sessions++);
            Components.Add(new VideoAds(this));
        }

        /// <summary>
        /// The background asset drawn behind every screen.
        /// </summary>
        public static void SetBackground(string assetName)
        {
            background = assetName;
        }

        protected override void CreateScreens()
        {
            Use2xCardAssets = GraphicsDevice.Adapter.CurrentDisplayMode.Height > 1000;
            DailyBonusController.Instance.CheckDailyBonus();

            RegisterScreen(LOADING_SCREEN_NAME, new LoadingScreen(this));
            RegisterScreen(MAIN_MENU_SCREEN_NAME, new MainMenuScreen(this));
            RegisterScreen(GameTheme.GAMEMODEL_SCREEN_NAME, new GameModelUI(this));
            StartTransition(LOADING_SCREEN_NAME);
        }

        protected override void OnAssetsLoaded()
        {
            ParticleManager.Instance.Initialize(graphics, "winanimation", "blowcoins");
            ParticleManager.Instance.LoadContent(Content);
            if (AppSettingsManager.DraronorSettings.MusicEnabled)
            {
                var song = AssetHelper.GetSong("songs/background");
                if (song != null)
                {
                    MediaPlayer.Play(song);
                    MediaPlayer.Volume = 0.3f;
                    MediaPlayer.IsRepeating = true;
                }
            }

            // A match saved while it was on screen comes back on the game screen.
            var gameModel = GetGameModel<GameModelUI>();
            gameModel.LoadSettings(AppSettingsManager.AppSettings.CurrentGameData);
            StartTransition(AppSettingsManager.AppSettings.StartOnGameScreen && gameModel.GameInProgress
                ? GameTheme.GAMEMODEL_SCREEN_NAME : MAIN_MENU_SCREEN_NAME);
            if (DailyBonusController.Instance.CanShow)
                GetGameModel<DailyDialog>().ChildPopIn();
        }

        /// <summary>
        /// Keeps the player's state and the match when the app goes to the background or closes; the
        /// match comes back on the game screen at the next start if it was left there.
        /// </summary>
        public void SaveState()
        {
            var gameModel = GetGameModel<GameModelUI>();
            if (gameModel.Table != null)
            {
                gameModel.SaveSettings(AppSettingsManager.AppSettings.CurrentGameData);
            }
            AppSettingsManager.AppSettings.StartOnGameScreen = CurrentScreenName == GameTheme.GAMEMODEL_SCREEN_NAME;
            AppSettingsManager.SaveSettings();
        }

        protected override void DrawBackground()
        {
            var texture = AssetHelper.GetTexture(background);
            if (texture == null)
                return;
            // Covers the whole window, centred; the longer side overflows.
            float scale = Math.Max(ScreenWidth / (float)texture.Width, ScreenHeight / (float)texture.Height);
            Batch.Begin(Matrix.Identity);
            Batch.DrawAssetCentered(texture, new Vector2(ScreenWidth, ScreenHeight) / 2f, Color.White, scale);
            Batch.End();
        }
    }
}
