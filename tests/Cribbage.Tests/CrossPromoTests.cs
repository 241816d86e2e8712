/*
 * Checks the cross-promotion, popup, push and experiment features against the fixture's local
 * server. The constructor waits until the session, the popup library and three promo results are
 * ready. Each test opens a dialog as the game does and feeds it touches in the dialog's virtual
 * coordinates. It then polls the server's request log for view, click, token and event records.
 * Store and web links are checked through the intents the Android context records.
 */
using System;
using System.IO;
using System.Json;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Cribbage.Screens;
using Draronor;
using Draronor.PushNotifications;
using Firebase.Iid;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Wombat;
using WombatUIHelpers;
using Xunit;

namespace Cribbage.Tests
{
    [Collection("Game")]
    public class CrossPromoTests
    {
        /// <summary>
        /// One second as both total and elapsed time, passed to each update, draw and popup check.
        /// </summary>
        static readonly GameTime Second = new GameTime(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));

        readonly GameFixture fixture;

        public CrossPromoTests(GameFixture fixture)
        {
            this.fixture = fixture;
            WaitUntil(() => WombatLib.IsSessionReady && WombatPopupLib.IsInitialized() && WombatPromoLib.GetReadyPromoResults().Count == 3);
        }

        static void WaitUntil(Func<bool> condition)
        {
            // Polls every 20 ms for up to 20 seconds and fails with "timed out" once the deadline
            // passes.
            DateTime end = DateTime.UtcNow.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// A dialog as the game registers it (a child of a component), opened as its caller opens it.
        /// </summary>
        class DialogHost : DraronorGameComponent
        {
            public DialogHost(DraronorGame game, DraronorGameComponent dialog) : base(game)
            {
                RegisterChild(dialog);
            }
        }

        T Open<T>(Func<DraronorGame, T> create, Action<T> open) where T : DraronorGameComponent
        {
            T dialog = null;
            // On the game's thread the dialog is created, hosted, opened, moved to the end of its
            // transition and drawn once inside a batch that uses the dialog's own transform.
            fixture.Run(() =>
            {
                dialog = create(fixture.Game);
                new DialogHost(fixture.Game, dialog);
                open(dialog);
                dialog.AdvanceTransition(1f);
                fixture.Game.Batch.Begin(dialog.DrawMode.Transform);
                dialog.Draw(Second);
                fixture.Game.Batch.End();
            });
            return dialog;
        }

        /// <summary>
        /// A touch at a point of the dialog's virtual area, seen by its next update.
        /// </summary>
        void Touch(DraronorGameComponent dialog, Vector2 point, TouchLocationState state)
        {
            fixture.Frames(1);
            fixture.Run(() =>
            {
                fixture.Game.ScreenTouches.Clear();
                // The only touch, mapped from virtual to screen coordinates by the dialog's
                // transform, so callers give points in the dialog's layout.
                fixture.Game.ScreenTouches.Add(new TouchLocation(1, state, Vector2.Transform(point, dialog.DrawMode.Transform)));
                dialog.Update(Second);
            });
        }

        /// <summary>
        /// A press then a release at the same point, each seen by its own update.
        /// </summary>
        void Tap(DraronorGameComponent dialog, Vector2 point)
        {
            Touch(dialog, point, TouchLocationState.Pressed);
            Touch(dialog, point, TouchLocationState.Released);
        }

        void WaitForRequest(string path, string key, string value, string action)
        {
            // Needs both the key's value and the action, so a view record does not satisfy a wait
            // for a click.
            WaitUntil(() => fixture.Server.Received(path).Any(r => r[key] == value && r["action"] == action));
        }

        static bool StoreOpened(string url)
        {
            return Context.StartedIntents.Any(i => i.Action == Intent.ActionView && i.Data.ToString() == url);
        }

        static PopupResult Popup(byte[] image)
        {
            var text = JsonValue.Parse("{\"text\":\"Try it\"}");
            // The window from yesterday to tomorrow makes the popup current whenever the test
            // runs.
            return new PopupResult
            {
                id = 201, marketId = "com.example.mahjong", impressionCap = 5, imageBytes = image,
                startDate = DateTime.Now.AddDays(-1), endDate = DateTime.Now.AddDays(1), titleTextData = text, subtitleTextData = text,
            };
        }

        static byte[] ServerImage(string name)
        {
            return File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "images", name));
        }

        static void ShowPopup(AdPopupDialogUI dialog, PopupResult popup)
        {
            // ShowPopup is non-public on the base class, so reflection shows a chosen popup
            // without the server's choice.
            typeof(AdPopupDialogBase).GetMethod("ShowPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { popup });
        }

        [Fact]
        public void TheServersPopupShowsAndYesOpensItsStorePage()
        {
            // The library hands back the popup object; after the dialog's check shows it, that
            // same object's count is 1.
            PopupResult popup = WombatPopupLib.CheckIfPopupShouldBeShown();
            var dialog = Open(game => new AdPopupDialogUI(game), d => d.CheckIfPopupShouldBeShown(Second));

            Assert.True(dialog.Visible);
            Assert.Equal("NEW GAME", dialog.TextTitle);
            Assert.Equal("Try our new mahjong game!", dialog.TextSubtitle);
            Assert.Equal(1, popup.timesShown);
            WaitForRequest("popuplog", "popup", "201", "view");

            Tap(dialog, new Vector2(685, 645));
            WaitForRequest("popuplog", "popup", "201", "click");
            Assert.True(StoreOpened("market://details?id=com.example.mahjong"));
        }

        [Fact]
        public void APopupWhoseImageFailsToDecodeIsNotShownWithTheLastOnesImage()
        {
            var dialog = Open(game => new AdPopupDialogUI(game), d => ShowPopup(d, Popup(ServerImage("popup201.png"))));
            Assert.True(dialog.Visible);
            fixture.Run(() =>
            {
                // The first popup is popped out and its transition finished before the broken one
                // is offered.
                dialog.ChildPopOut();
                dialog.AdvanceTransition(1f);
            });

            // Three bytes that form no image: the dialog stays hidden and the popup's shown count
            // stays 0, so no impression is spent.
            PopupResult broken = Popup(new byte[] { 1, 2, 3 });
            fixture.Run(() => ShowPopup(dialog, broken));

            Assert.False(dialog.Visible);
            Assert.Equal(0, broken.timesShown);
        }

        [Fact]
        public void OnlyATapOnTheDrawnPopupOpensTheStore()
        {
            var dialog = Open(game => new AdPopupDialogUI(game), d => ShowPopup(d, Popup(ServerImage("popup201.png"))));
            int intents = Context.StartedIntents.Count;

            // The drawn dialog (780 x 500 around 480, 480) starts at y 230.
            Touch(dialog, new Vector2(480, 218), TouchLocationState.Released);
            // The release at y 218 lies 12 above the dialog's top edge (480 − 500 / 2 = 230): no
            // intent starts, and the dialog stays visible and enabled.
            Assert.Equal(intents, Context.StartedIntents.Count);
            Assert.True(dialog.Visible && dialog.Enabled);

            // y 400 is inside the drawn dialog, so this release opens the store.
            Touch(dialog, new Vector2(480, 400), TouchLocationState.Released);
            Assert.True(StoreOpened("market://details?id=com.example.mahjong"));
        }

        [Fact]
        public void TheMainMenusPromoGridOpensTheCrossPromoDialog()
        {
            var menu = fixture.Game.GetGameModel<MainMenuScreen>();
            fixture.Run(() => menu.ButtonSelected(MainMenuScreen.PROMO_BUTTON));
            // The selection runs without frames; 20 frames then let the dialog open.
            fixture.Frames(20);

            Assert.IsType<AdCrossPromoDialogUI>(menu.ActiveChild);
            Assert.True(menu.ActiveChild.Visible);
            // Button 2 closes the dialog; after 20 frames the menu has no active child.
            fixture.Run(() => menu.ActiveChild.ButtonSelected(2));
            fixture.Frames(20);
            Assert.Null(menu.ActiveChild);
        }

        [Fact]
        public void TheCrossPromoDialogPagesThroughPromosAndLogsViewsAndClicks()
        {
            var dialog = Open(game => new AdCrossPromoDialogUI(game), d => d.ChildPopIn());
            Assert.Equal(3, dialog.GetSelectionState().numItems);
            Assert.Equal(0, dialog.GetSelectionState().currentSelectedIndex);

            // Button 1 moves from promo 101 to 102, and a view is logged for each.
            fixture.Run(() => dialog.ButtonSelected(1));
            Assert.Equal(1, dialog.GetSelectionState().currentSelectedIndex);
            WaitForRequest("promolog", "promo", "101", "view");
            WaitForRequest("promolog", "promo", "102", "view");

            // Promo 102's landscape button: the rect [240, 290, 160, 50] of its 640 x 360 image, which
            // is drawn 960 wide around (525, 515).
            Tap(dialog, new Vector2(525, 717));
            WaitForRequest("promolog", "promo", "102", "click");
            Assert.True(StoreOpened("market://details?id=com.example.hearts"));

            // The homepage link: (650, 170) from the corner of the 1080 x 840 dialog around (525, 480).
            Tap(dialog, new Vector2(635, 230));
            Assert.True(StoreOpened("http://www.studio.example"));
        }

        [Fact]
        public void APushMessageBecomesANotificationAndOpeningItLogsTheClickAndOpensItsLink()
        {
            var notification = fixture.OpeningNotification;
            Assert.Equal("New game", notification.Title);
            Assert.Equal("Try our new solitaire", notification.Text);
            Assert.Equal(typeof(MainActivity).FullName, notification.ContentIntent.Intent.Component.ClassName);

            WaitUntil(() => fixture.Server.Received("pushclick").Any(r => r["promo"] == "301"));
            Assert.True(StoreOpened("market://details?id=com.example.solitaire"));
        }

        [Fact]
        public void ARefreshedPushTokenIsSentToTheServer()
        {
            // The token is set before the refresh callback, which sends it with the session's user
            // id.
            FirebaseInstanceId.Instance.Token = "token-42";
            new DraronorFirebaseIIDService().OnTokenRefresh();

            WaitUntil(() => fixture.Server.Received("pushtoken").Any(r => r["token"] == "token-42" && r["user"] == WombatLib.GetUserID_ValidOnlyAfterSessionStart()));
        }

        [Fact]
        public async Task TheSessionsExperimentOptionReachesABTestHelper()
        {
            string user = WombatLib.GetUserID_ValidOnlyAfterSessionStart();
            // The session request is made directly with the same user and experiment id, to learn
            // which option the server assigned.
            string answer = await new HttpClient().GetStringAsync(fixture.Server.BaseAddress + "/session?appkey=k&user=" + user + "&exp=" + ABTestHelper.GetABTestId());
            // From the line starting "exp:", the character after "exp:1-" is the option: "exp:1-2"
            // gives 2, which means group B; any other option means A.
            string option = answer.Split('\n').Single(l => l.StartsWith("exp:")).Substring("exp:1-".Length, 1);

            Assert.Equal(option == "2" ? ABTestHelper.Experiment.B : ABTestHelper.Experiment.A, ABTestHelper.Group);
            ABTestHelper.SendABTestAnalytics();
            // The event must carry the ABTest tag and name the same group in its body.
            WaitUntil(() => fixture.Server.Received("eventlog").Any(r => r["tag"] == "ABTest" && r.Body.Contains("Group=" + ABTestHelper.Group)));
        }
    }
}
