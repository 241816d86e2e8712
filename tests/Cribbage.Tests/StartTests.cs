/*
 * Checks the game as the shared fixture started it, and how settings, window size and fonts behave
 * at run time. The start test reads what the fixture recorded while starting: the screens shown in
 * order and the loading percentages. The settings test writes values in one Run, calls
 * fixture.Pause, then drops the in-memory settings and reloads them in a second Run, so the values
 * can only come back from what was stored in between. The resize test changes the back buffer
 * through the graphics device manager and waits two frames before reading the menu's draw mode. It
 * always restores a landscape window so later tests see the usual layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cribbage.Screens;
using Draronor;
using Microsoft.Xna.Framework;
using Xunit;

namespace Cribbage.Tests
{
    [Collection("Game")]
    public class StartTests
    {
        readonly GameFixture fixture;

        public StartTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TheStartShowsTheLoadingScreenThenTheMainMenu()
        {
            // Exactly these two screens, in this order; any other screen shown during start-up
            // fails the test.
            Assert.Equal(new[] { CribbageGame.LOADING_SCREEN_NAME, CribbageGame.MAIN_MENU_SCREEN_NAME }, fixture.ScreensSeen);
            Assert.True(fixture.Game.GetGameModel<MainMenuScreen>().Visible);
            Assert.False(fixture.Game.GetGameModel<LoadingScreen>().Visible);
            // The loading screen showed before any Normal asset loaded, and stayed until all had.
            Assert.Equal(0f, fixture.PercentsSeen.First());
            Assert.Equal(100f, fixture.PercentsSeen.Last());
            // A fresh install can offer all nine themes.
            Assert.Equal(9, AppSettingsManager.AppSettings.AvailbleBackgroundThemes.Length);
        }

        [Fact]
        public void SettingsSurviveARestart()
        {
            fixture.Run(() =>
            {
                AppSettingsManager.DraronorSettings.PlayerName = "Tester";
                AppSettingsManager.DraronorSettings.MusicEnabled = false;
                AppSettingsManager.AppSettings.Currency = 1234;
                AppSettingsManager.AppSettings.CurrentGameData["HumanScore"] = 57;
                AppSettingsManager.AppSettings.CurrentGameData["Hand"] = new[] { "5H", "JD" };
            });
            fixture.Pause();

            fixture.Run(() =>
            {
                // Both settings objects are dropped, so the values asserted below must come from
                // what LoadSettings reads back.
                AppSettingsManager.AppSettings = null;
                AppSettingsManager.DraronorSettings = null;
                AppSettingsManager.LoadSettings();
                // Read before CheckForNewSession, so the count reflects the start alone; the
                // assertion after it shows the check added nothing.
                var sessions = AppSettingsManager.AppSettings.SessionCounterNumSessions;
                SessionCounter.CheckForNewSession();

                Assert.Equal("Tester", AppSettingsManager.DraronorSettings.PlayerName);
                Assert.False(AppSettingsManager.DraronorSettings.MusicEnabled);
                Assert.Equal(1234, AppSettingsManager.AppSettings.Currency);
                Assert.Equal(57, AppSettingsManager.AppSettings.CurrentGameData["HumanScore"]);
                Assert.Equal(new[] { "5H", "JD" }, AppSettingsManager.AppSettings.CurrentGameData["Hand"]);
                // The start counted one session; starting again within hours counts none.
                Assert.Equal(1, sessions);
                Assert.Equal(1, AppSettingsManager.AppSettings.SessionCounterNumSessions);
            });
        }

        void ResizeWindow(int width, int height)
        {
            // The game registers its GraphicsDeviceManager as the IGraphicsDeviceManager service;
            // the cast gives access to the back buffer settings.
            var graphics = (GraphicsDeviceManager)fixture.Game.Services.GetService(typeof(IGraphicsDeviceManager));
            fixture.Run(() =>
            {
                graphics.PreferredBackBufferWidth = width;
                graphics.PreferredBackBufferHeight = height;
                graphics.ApplyChanges();
            });
            // The resize is applied on the game's side; two frames give the screens time to react
            // before anything is asserted.
            fixture.Frames(2);
        }

        [Fact]
        public void AWindowTallerThanWideTurnsTheScreensToPortrait()
        {
            var menu = fixture.Game.GetGameModel<MainMenuScreen>();
            try
            {
                ResizeWindow(600, 1000);

                // A 600x1000 window switches the virtual screen to 960x1600; the scale is 1000 /
                // 1600 = 0.625, which also equals 600 / 960.
                Assert.Equal(1600, menu.DrawMode.Height);
                Assert.Equal(1000 / 1600f, menu.DrawMode.Scale.X, 4);
                // The visible menu was told, and took the portrait background.
                Assert.Contains("/portrait/", CribbageGame.CurrentTheme.CurrentBackground);
            }
            finally
            {
                // Restoring a landscape window in finally keeps later tests in the collection from
                // running in portrait, even when an assertion above fails.
                ResizeWindow(1280, 768);
            }
            // Back at 1280x768 the virtual height returns to the landscape value of 960.
            Assert.Equal(960, menu.DrawMode.Height);
        }

        [Fact]
        public void TextWrapsAndFitsItsRectangle()
        {
            var font = AssetHelper.GetBMFont("fonts/aller60menu");
            var bounds = new Rectangle(10, 20, 300, 120);

            // With wrapping on, Fit splits the text into lines and returns one scale that both the
            // widest line and the stacked lines must fit within.
            var scale = font.Fit("The quick brown fox jumps over the lazy dog by the river bank", bounds, true, out var lines);
            Assert.True(lines.Count > 1);
            Assert.All(lines, line => Assert.True(font.MeasureWidth(line) * scale <= bounds.Width));
            // Total height is the line count times the scaled line height, which must stay within
            // the 120 pixel rectangle.
            Assert.True(lines.Count * font.LineHeight * scale <= bounds.Height);

            // With wrapping off, the text stays a single line and only the scale shrinks it to the
            // 300 pixel width.
            scale = font.Fit("A caption far too long for one small line", bounds, false, out lines);
            Assert.Single(lines);
            Assert.True(font.MeasureWidth(lines[0]) * scale <= bounds.Width);
        }
    }
}
