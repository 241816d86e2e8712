/*
 * Walks the main menu's dialogs in the running game: settings, avatar and renaming, the daily
 * bonus, the rules and tutorial, achievements, the slider control and the review prompt. Each step
 * runs on the game's thread and is followed by 30 frames. Results are checked in the shared
 * settings, in component state and in the saved settings XML files. Store links are checked
 * through the intents the Android context records.
 */
using System;
using System.IO;
using System.Linq;
using Android.Content;
using Cribbage.Common.GameModel;
using Cribbage.Common.Screens.Dialogs;
using Cribbage.Screens;
using Cribbage.Screens.Dialogs;
using Draronor;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using MonoStrap.MonoStrap.UI;
using Xunit;

namespace Cribbage.Tests
{
    [Collection("Game")]
    public class DialogTests
    {
        /// <summary>
        /// Shared by the Game collection, so settings and saved files carry over between tests.
        /// </summary>
        readonly GameFixture fixture;

        public DialogTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        static AppSettings App
        {
            get { return AppSettingsManager.AppSettings; }
        }

        /// <summary>
        /// Looks up the dialog the game holds, so tests act on the instance the menus open.
        /// </summary>
        T Dialog<T>() where T : DraronorGameComponent
        {
            return fixture.Game.GetGameModel<T>();
        }

        /// <summary>
        /// Runs the action on the game's thread, then lets transitions end.
        /// </summary>
        void Step(Action action)
        {
            fixture.Run(action);
            // A fixed count of 30 frames, not a wait on a condition, so asserts see dialogs after
            // their transitions.
            fixture.Frames(30);
        }

        string Saved(string file)
        {
            return File.ReadAllText(Path.Combine(fixture.SettingsFolder, file));
        }

        [Fact]
        public void SettingsToggleAndSaveSoundMusicAndSummaryAndSignInAndOut()
        {
            var settings = Dialog<SettingsDialog>();
            Step(() => Dialog<MainMenuScreen>().ButtonSelected(MainMenuScreen.SETTINGS_BUTTON));
            Assert.True(settings.Visible);
            // Starting values are read so the test holds whatever earlier tests left.
            bool sound = AppSettingsManager.DraronorSettings.SFXEnabled, summary = App.ShowScoreDialog;

            Step(() =>
            {
                settings.ButtonSelected(settings.SOUND_BUTTON);
                settings.ButtonSelected(settings.DIALOG_SETTING_BUTTON);
            });
            Assert.Equal(!sound, AppSettingsManager.DraronorSettings.SFXEnabled);
            // Both toggles are checked in the saved XML, with booleans in lower case, so each
            // change was saved and not only held in memory.
            Assert.Contains("<SFXEnabled>" + (!sound).ToString().ToLowerInvariant(), Saved("draronorsettings.xml"));
            Assert.Contains("<ShowScoreDialog>" + (!summary).ToString().ToLowerInvariant(), Saved("appsettings.xml"));
            // Two toggles bring music back to where it started; each time the media player's state
            // must follow the setting.
            for (int i = 0; i < 2; i++)
            {
                Step(() => settings.ButtonSelected(settings.MUSIC_BUTTON));
                Assert.Equal(AppSettingsManager.DraronorSettings.MusicEnabled ? MediaState.Playing : MediaState.Stopped, MediaPlayer.State);
            }

            // Signing in switches the button's caption to the sign-out string and the cloud save
            // holds the player's name; a second press signs out.
            Step(() => settings.ButtonSelected(settings.GOOGLE_SIGN_IN));
            Assert.True(GameServicesHelper.Instance.SignedIn);
            Assert.Equal(fixture.Game.GetResourceString("Settings/SignOut"), settings.DrawMode.Buttons[settings.GOOGLE_SIGN_IN].Caption);
            Assert.Contains(AppSettingsManager.DraronorSettings.PlayerName, Services.GameServices.LoadFromCloud());
            Step(() => settings.ButtonSelected(settings.GOOGLE_SIGN_IN));
            Assert.False(GameServicesHelper.Instance.SignedIn);

            Step(() => settings.OnBackButton());
            Assert.False(settings.Visible);
            Assert.True(Dialog<MainMenuScreen>().Enabled);
        }

        [Fact]
        public void TheAvatarDialogPicksAnAvatarAndRenamesByTheNameRules()
        {
            var settings = Dialog<SettingsDialog>();
            Step(() => Dialog<MainMenuScreen>().ButtonSelected(MainMenuScreen.SETTINGS_BUTTON));
            Step(() => settings.ButtonSelected(settings.AVATAR_BUTTON));
            var avatar = (AvatarDialog)settings.ActiveChild;
            Assert.True(avatar.Visible);
            string oldName = AppSettingsManager.DraronorSettings.PlayerName;
            InputDialog prompt = null;

            Step(() =>
            {
                // AVATAR_BUTTON_3 gives avatar index 2.
                avatar.ButtonSelected(avatar.AVATAR_BUTTON_3);
                avatar.ButtonSelected(avatar.NAME_BUTTON);
                prompt = fixture.Game.Components.OfType<InputDialog>().Single(dialog => dialog.Visible);
                Assert.Equal(oldName, prompt.GetInputValue(0));
                // The prompt starts from the saved name.
                foreach (var c in oldName)
                    prompt.Type('\b');
                // The expected name fits dropping the ë, comma, bar and semicolon, trimming the
                // outer spaces and keeping 12 characters: "Zo theGreatPlayer" becomes "Zo
                // theGreatP".
                foreach (var c in "  Zo\u00eb, the|Great;Player  ")
                    prompt.Type(c);
                prompt.Accept();
            });
            Assert.Equal(2, App.AvatarIndex);
            Assert.Equal("Zo theGreatP", AppSettingsManager.DraronorSettings.PlayerName);
            Assert.False(prompt.Visible);

            Step(() =>
            {
                // Blank keeps the old name; cancel drops what was typed.
                avatar.ButtonSelected(avatar.NAME_BUTTON);
                // Only spaces, a comma and a semicolon, so nothing valid is left and the old name
                // stays.
                prompt.SetInputValue(0, " ,; ");
                prompt.Accept();
                avatar.ButtonSelected(avatar.NAME_BUTTON);
                prompt.Type('X');
                // Reject leaves the prompt at the last accepted name, not the typed X.
                prompt.Reject();
            });
            Assert.Equal("Zo theGreatP", AppSettingsManager.DraronorSettings.PlayerName);
            Assert.Equal("Zo theGreatP", prompt.GetInputValue(0));

            Step(() => avatar.ButtonSelected(avatar.CONFIRM_BUTTON));
            Assert.False(avatar.Visible);
            // After confirming, the new name is in the saved file.
            Assert.Contains("Zo theGreatP", Saved("draronorsettings.xml"));
            Step(() => settings.OnBackButton());
        }

        [Fact]
        public void TheDailyBonusPaysEachDayAndFiveHundredOnDaySevenAndStartsAgainAfterAMissedDay()
        {
            var daily = Dialog<DailyDialog>();
            var bonus = DailyBonusController.Instance;
            int coins = 0;
            Step(() =>
            {
                // Reset clears the streak; a login yesterday makes today index 0, which can be
                // shown.
                bonus.Reset();
                App.LastLoginDate = DateTime.Now.AddDays(-1);
                Assert.Equal(0, bonus.CheckDailyBonus());
                Assert.True(bonus.CanShow);
                coins = App.Currency;
                daily.ChildPopIn();
            });
            Step(() => daily.ButtonSelected(0));
            var reward = (RewardDialog)daily.ActiveChild;
            // The first day pays 100 and marks its slot rewarded.
            Assert.Equal(coins + 100, App.Currency);
            Assert.True(App.DailyBonusRewarded[0]);
            Assert.True(reward.Visible);
            Assert.Equal(100, reward.Amount);
            Step(() => reward.ButtonSelected(reward.COOL_BUTTON));

            // Day 7 of the streak pays 500, and the next day starts the cycle over.
            Step(() =>
            {
                App.LastLoginDate = DateTime.Now.AddDays(-1);
                // Index 5 with a login yesterday makes today index 6, the seventh day.
                App.DailyBonusIndex = 5;
                Assert.Equal(6, bonus.CheckDailyBonus());
                coins = App.Currency;
                daily.ButtonSelected(6);
            });
            Assert.Equal(coins + 500, App.Currency);
            Assert.Equal(500, reward.Amount);
            // After day seven the index is back at -1, so the next check starts again at 0.
            Assert.Equal(-1, App.DailyBonusIndex);
            Step(() => reward.ButtonSelected(reward.CLOSE_BUTTON));

            // A missed day loses the streak: nothing today.
            Step(() =>
            {
                // Two days since the last login break the streak: the index returns to -1, the
                // dialog is not shown, and every rewarded slot is cleared.
                App.LastLoginDate = DateTime.Now.AddDays(-2);
                App.DailyBonusIndex = 3;
                Assert.Equal(0, bonus.CheckDailyBonus());
            });
            Assert.False(bonus.CanShow);
            Assert.Equal(-1, bonus.GetCurrentIndex());
            Assert.DoesNotContain(true, App.DailyBonusRewarded);
            Step(() => daily.ButtonSelected(daily.CLOSE_BUTTON));
            Assert.False(daily.Visible);
        }

        [Fact]
        public void TheRulesShowWithTheVersionAndTheTutorialPagesToTheEnd()
        {
            var instructions = Dialog<InstructionsScreen>();
            var view = fixture.Game.Components.OfType<WebView>();
            Step(() => Dialog<MainMenuScreen>().ButtonSelected(MainMenuScreen.INSTRUCTIONS_BUTTON));
            Assert.True(instructions.Visible);
            Assert.True(view.Single().Visible);
            Assert.StartsWith("Rules of Cribbage", view.Single().Text);
            // Expected tail: game version, user id and the Wombat build joined by " | ".
            var version = fixture.Game.GetVersionString() + " | " + Wombat.WombatLib.GetUserID_ValidOnlyAfterSessionStart()
                + " | wv=" + Wombat.WombatLib.GetWombatBuildVersion();
            // Runs of spaces are collapsed on the expected side, so a blank user id turns "x |  |
            // wv=1" into "x | | wv=1".
            Assert.EndsWith(string.Join(" ", version.Split(' ', StringSplitOptions.RemoveEmptyEntries)), view.Single().Text);
            // The rules page sits right of the buttons' strip.
            Assert.Equal((int)(120 * instructions.DrawMode.Scale.X), view.Single().Left);

            Step(() => instructions.ButtonSelected(1));
            var tutorial = (TutorialDialog)instructions.ActiveChild;
            Assert.True(tutorial.Visible);
            Assert.False(view.Single().Visible);
            Step(() =>
            {
                // Twelve presses right stop at page 10, so paging holds at the last page; one
                // press left gives 9.
                for (int i = 0; i < 12; i++)
                    tutorial.ButtonSelected(tutorial.RIGHT_ARROW);
                Assert.Equal(10, tutorial.currentPage);
                tutorial.ButtonSelected(tutorial.LEFT_ARROW);
                Assert.Equal(9, tutorial.currentPage);
                // Cleared first so that Finish is what sets it.
                App.ShownTutorialAlready = false;
                tutorial.ButtonSelected(tutorial.FINISH_BUTTON);
            });
            Assert.True(App.ShownTutorialAlready);
            Assert.False(tutorial.Visible);
            Assert.True(view.Single().Visible);
            // Back on the rules page, the version line appears once and is not added again.
            Assert.Single(view.Single().Text.Split('\n'), line => line.Contains(" | wv="));

            Step(() => instructions.OnBackButton());
            Assert.False(instructions.Visible);
            Assert.False(view.Single().Visible);
        }

        [Fact]
        public void AnUnlockedAchievementPaysItsRewardOnceAndTheCoinsButtonOpensTheStore()
        {
            var achievements = Dialog<AchievementsDialog>();
            // As after a restore from the cloud: the settings are new objects.
            fixture.Run(() => AppSettingsManager.LoadSettings());
            var manager = CribbageGame.AchievementManager;
            // LoadSettings replaces the settings objects; the manager must then hold the new
            // achievement list itself, which Assert.Same checks.
            Assert.Same(App.Achivmentes, manager.Achivements);
            int coins = 0;
            Step(() =>
            {
                // The first win is the only reward to claim.
                foreach (var achievement in manager.Achivements)
                    achievement.IsClaimed = achievement.IsUnlocked;
                // Every other unlocked achievement is marked claimed, so WinFirst, reset and
                // unlocked again by one win, is the only claimable row.
                var first = manager.GetAchievement(AchievementType.WinFirst);
                first.IsUnlocked = first.IsClaimed = false;
                Assert.True(manager.CheckWinAchivement(AchievementType.WinFirst, 1));
                Dialog<MainMenuScreen>().ButtonSelected(MainMenuScreen.ACHIVMENTS_BUTTON);
            });
            Assert.True(achievements.Visible);
            Assert.Equal(13, manager.Achivements.Count);

            Step(() =>
            {
                coins = App.Currency;
                // Claimable rows come first.
                achievements.ButtonSelected(0);
                // Two presses on row 0 raise the balance by 100 only once, and appsettings.xml
                // holds the new total.
                achievements.ButtonSelected(0);
            });
            Assert.Equal(coins + 100, App.Currency);
            Assert.True(manager.GetAchievement(AchievementType.WinFirst).IsClaimed);
            Assert.Contains("<Currency>" + App.Currency + "<", Saved("appsettings.xml"));

            // The coins button opens the purchase dialog over the achievements.
            Step(() => achievements.ButtonSelected(achievements.VIRTUAL_CURRENCY));
            Assert.IsType<PurchaseDialog>(achievements.ActiveChild);
            Step(() => achievements.ActiveChild.OnBackButton());
            Step(() => achievements.OnBackButton());
            Assert.False(achievements.Visible);
        }

        static TouchCollection Touch(TouchLocationState state, float y)
        {
            // Touch id 7 at x 890, the slider's x, so only y varies.
            return new TouchCollection(new[] { new TouchLocation(7, state, new Vector2(890, y)) });
        }

        [Fact]
        public void TheSliderThumbAndTheDraggedListFollowTheFinger()
        {
            // Track 200..400 around Center 300.
            var slider = new SliderButton(new Vector2(890, 300), "achivments/scrollbackground", size: 200);
            // On the 200 to 400 track, a press at 250 moved to 260 gives (260 − 200) / 200 = 0.3;
            // 270 gives 0.35, and the release keeps it.
            slider.Update(Touch(TouchLocationState.Pressed, 250), true);
            slider.Update(Touch(TouchLocationState.Moved, 260), true);
            Assert.Equal(0.3f, slider.GetPercent(), 3);
            slider.Update(Touch(TouchLocationState.Moved, 270), true);
            slider.Update(Touch(TouchLocationState.Released, 270), false);
            Assert.Equal(0.35f, slider.GetPercent(), 3);

            // Dragging the list up by 40 pixels moves the thumb down by 40 at sensitivity 1; a new
            // press moves nothing.
            slider.Sensitive = 1;
            // Each drag moves the list 40 up and the thumb 40 down, 80 in all: 80 / 200 = 0.4, and
            // 0.35 + 0.4 = 0.75. The second press at 500 does not make the thumb jump.
            foreach (var drag in new[] { 600f, 500f })
            {
                slider.UpdateTouchMove(Touch(TouchLocationState.Pressed, drag));
                slider.UpdateTouchMove(Touch(TouchLocationState.Moved, drag - 10));
                slider.UpdateTouchMove(Touch(TouchLocationState.Moved, drag - 40));
                slider.UpdateTouchMove(Touch(TouchLocationState.Released, drag - 40));
            }
            Assert.Equal(0.75f, slider.GetPercent(), 3);
        }

        [Fact]
        public void RatingTheGameOpensItsStorePageOnce()
        {
            Step(() =>
            {
                var review = new ReviewDialog(fixture.Game);
                review.Initialize();
                // Cleared first so that the YES press is what sets it.
                App.ReviewedGameAlready = false;
                review.ButtonSelected(review.YES_BUTTON);
            });
            Assert.True(App.ReviewedGameAlready);
            // The market link carries the app's own package name.
            Assert.Equal("market://details?id=" + Android.App.Application.Context.PackageName, Context.StartedIntents.Last().Data.ToString());
            Assert.Contains("<ReviewedGameAlready>true", Saved("appsettings.xml"));
        }
    }
}
