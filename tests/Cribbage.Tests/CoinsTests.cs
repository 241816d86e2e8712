/*
 * Drives the running game from its main menu to check how coins are earned and spent: paid and
 * unpaid coin packs, the newsletter and like rewards, the rewarded video, the background store and
 * the leaderboard. Each action runs on the game's thread through the shared fixture, followed by
 * frames until dialogs stop transitioning. Dispose then backs out of every dialog so the next test
 * in the collection starts at the bare main menu. Balances are read from the shared settings and,
 * for persistence, from the saved XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Cribbage.Common.Properties;
using Cribbage.Common.Screens.Dialogs;
using Cribbage.Common.Screens.Popups;
using Cribbage.Common.Screens.Singles;
using Cribbage.Screens;
using Draronor;
using Draronor.DraronorGames;
using MonoStrap.MonoStrap.UI;
using Services;
using Xunit;

namespace Cribbage.Tests
{
    /// <summary>
    /// Coins from the purchase dialog and videos, the customization store and the leaderboard, each
    /// opened from the main menu as the player opens them.
    /// </summary>
    [Collection("Game")]
    public class CoinsTests : IDisposable
    {
        /// <summary>
        /// Shared by the Game collection, so settings and saved files carry over between tests;
        /// each test reads its starting balance instead of assuming one.
        /// </summary>
        readonly GameFixture fixture;

        public CoinsTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        MainMenuScreen Menu
        {
            get { return fixture.Game.GetGameModel<MainMenuScreen>(); }
        }

        static AppSettings Settings
        {
            get { return AppSettingsManager.AppSettings; }
        }

        /// <summary>
        /// Presses the button, then runs frames until no dialog opens or closes (or until done).
        /// </summary>
        void Press(DraronorGameComponent component, int button, Func<bool> done = null)
        {
            fixture.Run(() => component.ButtonSelected(button));
            Settle(done);
        }

        /// <summary>
        /// Runs at least 2 and at most 200 frames. With no done condition it stops once nothing
        /// from the menu down is transitioning; otherwise it stops once done returns true. Running
        /// out of frames does not fail the test.
        /// </summary>
        void Settle(Func<bool> done = null)
        {
            fixture.Run(() =>
            {
                for (int frame = 0; frame < 200 && (frame < 2 || (done == null ? Transitioning(Menu) : !done())); frame++)
                    fixture.Game.RunOneFrame();
            });
        }

        /// <summary>
        /// Follows the ActiveChild chain down, so a transition anywhere in the open dialog stack
        /// counts.
        /// </summary>
        static bool Transitioning(DraronorGameComponent component)
        {
            return component != null && (component.IsTransitioning || Transitioning(component.ActiveChild));
        }

        /// <summary>
        /// Backs out of every open dialog to the main menu.
        /// </summary>
        public void Dispose()
        {
            // Each pass closes only the deepest open dialog and settles, so nested dialogs close
            // from the top down until the menu has no child.
            while (Menu.ActiveChild != null)
            {
                fixture.Run(() =>
                {
                    var top = Menu.ActiveChild;
                    while (top.ActiveChild != null)
                        top = top.ActiveChild;
                    top.OnBackButton();
                });
                Settle();
            }
        }

        PurchaseDialog OpenPurchaseDialog()
        {
            Press(Menu, MainMenuScreen.CUSTOMIZE_BUTTON);
            var store = (StoreScreen)Menu.ActiveChild;
            Press(store, StoreScreen.COINS_BUTTON);
            return (PurchaseDialog)store.ActiveChild;
        }

        /// <summary>
        /// Reads a private instance field by name; with a wrong name GetField returns null and the
        /// call throws.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ACoinPackPaysOnlyWhenTheStoreReportsItPaid()
        {
            var dialog = OpenPurchaseDialog();
            int coins = Settings.Currency;

            // With no paid mark the purchase pays nothing and opens no reward dialog.
            Press(dialog, PurchaseDialog.PRODUCT_1);
            Assert.Equal(coins, Settings.Currency);
            Assert.Null(dialog.ActiveChild);

            // Once the small pack's id is marked paid, the same press adds SMALL_AMOUNT, shows it
            // in a reward dialog, and writes the new total to appsettings.xml.
            AppStore.MarkNextPurchasePaid(StoreProperties.SMALL_AMOUNT_ID);
            Press(dialog, PurchaseDialog.PRODUCT_1);
            coins += StoreProperties.SMALL_AMOUNT;
            Assert.Equal(coins, Settings.Currency);
            Assert.Equal(StoreProperties.SMALL_AMOUNT, Assert.IsType<RewardDialog>(dialog.ActiveChild).Amount);
            Assert.Contains("<Currency>" + coins + "</Currency>", File.ReadAllText(Path.Combine(fixture.SettingsFolder, "appsettings.xml")));

            // Removing the ads is bought once and then kept.
            var removeAds = fixture.Activity.RemoveAdsProduct;
            // The first attempt, with no paid mark, leaves the product unbought.
            fixture.Run(() => removeAds.Purchase(() => { }));
            Assert.False(removeAds.Purchased);
            AppStore.MarkNextPurchasePaid(StoreProperties.REMOVE_ADS_ID);
            fixture.Run(() => removeAds.Purchase(() => { }));
            Assert.True(removeAds.Purchased);
        }

        [Fact]
        public void TheNewsletterPaysOnceTheMessageIsConfirmed()
        {
            var dialog = OpenPurchaseDialog();
            int coins = Settings.Currency;

            Press(dialog, PurchaseDialog.PRODUCT_6);
            var message = Assert.IsType<MessageDialog>(dialog.ActiveChild);
            Assert.Equal(coins, Settings.Currency);

            // The done condition waits for a RewardDialog under the purchase dialog with no
            // transition left, not just for the message to close.
            Press(message, message.OK_BUTTON, () => dialog.ActiveChild is RewardDialog && !Transitioning(Menu));
            Assert.Equal(coins + StoreProperties.NEWSLETTER_REWARD, Settings.Currency);
            Assert.Equal(StoreProperties.NEWSLETTER_URL, Context.StartedIntents.Last().Data.ToString());
            Assert.True(Settings.SubscribeNewsletterAlready);
        }

        [Fact]
        public void LikeOpensThePageAndPaysOnceAfterTheDialogsDelay()
        {
            var dialog = OpenPurchaseDialog();
            int coins = Settings.Currency;
            int pagesOpened = Context.StartedIntents.Count;

            // Selected without Press, so no frames run: the page intent and the coins are already
            // there, while the reward dialog still needs frames to appear.
            fixture.Run(() => dialog.ButtonSelected(PurchaseDialog.PRODUCT_5));
            var intent = Context.StartedIntents.Last();
            Assert.Equal(Intent.ActionView, intent.Action);
            Assert.Equal(StoreProperties.FACEBOOK_PAGE_URL, intent.Data.ToString());
            Assert.Equal(coins + StoreProperties.LIKE_REWARD, Settings.Currency);
            Assert.Null(dialog.ActiveChild);
            Settle(() => dialog.ActiveChild != null);
            Assert.IsType<RewardDialog>(dialog.ActiveChild);
            Settle();

            // Closing the reward and liking again pays nothing and starts no second page intent.
            Press(dialog.ActiveChild, 0);
            Press(dialog, PurchaseDialog.PRODUCT_5);
            Assert.Equal(coins + StoreProperties.LIKE_REWARD, Settings.Currency);
            Assert.Equal(pagesOpened + 1, Context.StartedIntents.Count);
        }

        [Fact]
        public void TheFreeCoinsVideoPaysOnlyWhenWatchedToItsEnd()
        {
            var playTime = VideoAdNetwork.PlayTime;
            // A one-minute play time keeps the video from ending by itself during the test; the
            // static is restored in finally so later tests see the old value.
            VideoAdNetwork.PlayTime = TimeSpan.FromMinutes(1);
            try
            {
                int coins = Settings.Currency;
                Press(Menu, MainMenuScreen.FREECOINS_BUTTON);
                Assert.True(VideoAdNetwork.IsPlaying);
                // Closing before the end pays nothing and leaves no dialog open.
                VideoAdNetwork.Close();
                Settle();
                Assert.Equal(coins, Settings.Currency);
                Assert.Null(Menu.ActiveChild);

                // Waits until the video can be bought again before the second try.
                Settle(() => InHouseProducts.MainMenuVideo.CanPurchase);
                Press(Menu, MainMenuScreen.FREECOINS_BUTTON);
                Assert.Equal(coins, Settings.Currency);
                VideoAdNetwork.FinishPlaying();
                Settle(() => Menu.ActiveChild != null);
                Assert.Equal(coins + StoreProperties.VIDEO_REWARD, Settings.Currency);
                Assert.Equal(RewardDialog.ShowType.VIDEO, Assert.IsType<RewardDialog>(Menu.ActiveChild).Type);
            }
            finally
            {
                VideoAdNetwork.PlayTime = playTime;
            }
        }

        [Fact]
        public void TheStoreBuysALockedBackgroundWithEnoughCoinsAndSelectsAnOwnedOne()
        {
            Press(Menu, MainMenuScreen.CUSTOMIZE_BUTTON);
            var store = (StoreScreen)Menu.ActiveChild;
            Press(store, StoreScreen.FIRST_TAB + (int)ShowType.BACKGROUND);
            // Price plus 10, so buying one background leaves exactly 10.
            fixture.Run(() => Settings.Currency = StoreProperties.BACKGROUND_PRICE + 10);

            Press(store, StoreScreen.FIRST_ITEM + 3);
            Assert.Equal(10, Settings.Currency);
            Assert.True(Settings.AvailbleBackgroundThemes[3]);
            Assert.Equal(3, Settings.BackgroundStyleIndex);
            Assert.Contains("background3", CribbageGame.CurrentTheme.CurrentBackground);
            Assert.NotNull(Assert.IsType<RewardDialog>(store.ActiveChild).Texture);
            Press(store.ActiveChild, 0);

            // Too few coins: nothing is bought, the coin store opens.
            Press(store, StoreScreen.FIRST_ITEM + 4);
            Assert.False(Settings.AvailbleBackgroundThemes[4]);
            Assert.IsType<PurchaseDialog>(store.ActiveChild);
            Press(store.ActiveChild, PurchaseDialog.BACK_BUTTON);

            // Item 0 is already owned: selecting it switches the background and charges nothing.
            Press(store, StoreScreen.FIRST_ITEM);
            Assert.Equal(0, Settings.BackgroundStyleIndex);
            Assert.Equal(10, Settings.Currency);
            Assert.Contains("background0", CribbageGame.CurrentTheme.CurrentBackground);
        }

        /// <summary>
        /// A fresh leaderboard with these scores, the player's own last.
        /// </summary>
        void FillLeaderboard(int others, int myScore)
        {
            // Deleting the stored JSON drops scores from earlier tests, so ranks depend only on
            // this fill.
            File.Delete(Path.Combine(fixture.SettingsFolder, "leaderboard_" + CribbageGame.RANK_NAME + ".json"));
            for (int i = 1; i <= others; i++)
            {
                // Others score 100, 200, and so on up to others × 100.
                Leaderboards.SubmitScore(CribbageGame.RANK_NAME, "player" + i, "Player " + i, i * 100);
            }
            Leaderboards.SubmitScore(CribbageGame.RANK_NAME, AppSettingsManager.DraronorSettings.PlayerId, "Me", myScore);
            fixture.Run(() => Settings.TotalScore = myScore);
        }

        [Fact]
        public void TheLeaderboardLoadsPagesAtTheSlidersEndsAndFindsThePlayer()
        {
            // With 60 others at 100 to 6000 and the player at 3050, the 30 scores from 3100 to
            // 6000 rank higher, which makes the player rank 31.
            FillLeaderboard(60, 3050);
            Press(Menu, MainMenuScreen.LEADERBOARD_BUTTON);
            var dialog = (LeaderboardDialog)Menu.ActiveChild;
            var helper = Field<LeaderboardHelper>(dialog, "_helper");

            // The page around the player (ranks 19 to 43), then the one before it at the slider's top.
            Assert.Equal(1, helper.TopIndex);
            Assert.Equal(43, helper.Records.Count);
            Assert.Equal(31, helper.Records.Single(r => r.PlayerId.Equals(AppSettingsManager.DraronorSettings.PlayerId)).Rank);

            // Moving the slider to its end loads the rest: 61 records, the 60 others plus the
            // player.
            fixture.Run(() => Field<SliderButton>(dialog, "slider").SetPercentValue(1));
            Settle();
            Assert.Equal(61, helper.Records.Count);
            Assert.Equal(61, helper.Records.Last().Rank);

            Press(dialog, 2);
            Assert.Equal(43, helper.Records.Count);
            Assert.Contains(helper.Records, r => r.Name == "Me");
        }

        [Fact]
        public void FiveLeaderboardRecordsLeaveTheSliderAtItsTop()
        {
            // Four others plus the player make five records; with these the slider's percent stays
            // 0.
            FillLeaderboard(4, 50);
            Press(Menu, MainMenuScreen.LEADERBOARD_BUTTON);

            Assert.Equal(0f, Field<SliderButton>(Menu.ActiveChild, "slider").GetPercent());
        }

        [Fact]
        public void CoinPackAmountsGroupThousandsWithoutALeadingZero()
        {
            // 2500 is grouped as 2,500 and 500 gets no padding zero.
            Assert.Equal("500", PurchaseDialog.AmountText(PurchaseDialog.PRODUCT_1, 500));
            Assert.Equal("2,500", PurchaseDialog.AmountText(PurchaseDialog.PRODUCT_4, 2500));
        }
    }
}
