/*
 * Tests of the library's non-view APIs against the local cross-promo server that the shared
 * "Wombat" fixture has already started and initialised. Each test calls a static library entry
 * point and then checks the requests that server received, the cache and log files written under
 * the app folders, or the intents the Android context started. All tests share one fixture and the
 * library's static state, so a test that changes global switches such as the error-reporting flags
 * restores them before it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Draronor;
using Wombat;
using Xunit;

namespace Wombat.Tests
{
    [Collection("Wombat")]
    public class WombatLibTests
    {
        readonly WombatServerFixture fixture;

        public WombatLibTests(WombatServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Returns the data URI of the most recently started intent, or null when that intent has
        /// no data.
        /// </summary>
        string LastStartedAddress()
        {
            return Context.StartedIntents.Last().Data?.ToString();
        }

        [Fact]
        public void SessionStartsWithTheGamesSettingsAndHandsOnItsAnswer()
        {
            // The library picks its application key from the build type, so the test looks for the
            // session request that carries the same key; First throws if there is none.
            string key = WombatLib.GetIsDebugOrStagingBuildIndependentOfWombatFlags() ? WombatServerFixture.DebugKey : WombatServerFixture.ProductionKey;
            var session = fixture.Server.Received("session").First(r => r["appkey"] == key);
            // The platform goes to the server as the enum's integer value, not its name.
            Assert.Equal(((int)PlatformType.AndroidGooglePlay).ToString(), session["platform"]);
            Assert.Equal(fixture.UserId, session["user"]);
            Assert.Equal(WombatServerFixture.AbTestRequest, session["exp"]);

            Assert.True(fixture.SessionId > 0);
            Assert.True(WombatLib.IsSessionReady && WombatLib.IsValidSessionId);
            Assert.Equal(new[] { "vungle" }, fixture.AdProviderIds);
            // Either digit 1 or 2 is accepted after "3-", and the answer must end with a dot.
            Assert.Matches(@"^3-[12]\.$", fixture.ExperimentAnswer);
        }

        [Fact]
        public async Task PopupIsFetchedCachedShownUpToItsCapAndLogged()
        {
            // The popup was loaded while the fixture waited for popup initialisation, so it is
            // available without a further request.
            PopupResult popup = WombatPopupLib.CheckIfPopupShouldBeShown();
            Assert.NotNull(popup);
            Assert.Equal(201, popup.id);
            Assert.Equal("NEW GAME", popup.titleTextData.ReadObjectFromValue().ReadNullableStringFromJsonObject("text"));
            // The image bytes must equal the test data file byte for byte, so any re-encoding of
            // the image would fail here.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "images", "popup201.png")), popup.imageBytes);
            Assert.Contains("201", File.ReadAllText(Path.Combine(Application.Context.CacheDir.Path, "popupscache.dat")));

            WombatPopupLib.MarkThatPopupHasBeenShown(popup);
            // The view log is sent in the background, so the test polls the server instead of
            // asserting at once.
            WombatServerFixture.WaitUntil(() => fixture.Server.Received("popuplog").Any(r => r["popup"] == "201" && r["action"] == "view"));
            // Once it is marked shown, the same popup is not offered again in this session.
            Assert.Null(WombatPopupLib.CheckIfPopupShouldBeShown());

            WombatPopupLib.DoPopupClick(popup);
            WombatServerFixture.WaitUntil(() => fixture.Server.Received("popuplog").Any(r => r["popup"] == "201" && r["action"] == "click"));
            // The click opens the store address of the popup's game.
            Assert.Equal("market://details?id=com.example.mahjong", LastStartedAddress());

            // The next session reads the cache again: one impression is left of the cap of two.
            int popupRequests = fixture.Server.Received("popup").Count;
            // Asks for the popup as a new session would; the assertion at the end shows it comes
            // from the cache, not from the server.
            await WombatPopupLib.RequestPopupIfRequired();
            PopupResult again = WombatPopupLib.CheckIfPopupShouldBeShown();
            Assert.Equal(201, again.id);
            WombatPopupLib.MarkThatPopupHasBeenShown(again);
            await WombatPopupLib.RequestPopupIfRequired();
            // After the second impression the cap of two is reached, so nothing is offered even
            // after another request.
            Assert.Null(WombatPopupLib.CheckIfPopupShouldBeShown());
            Assert.Equal(popupRequests, fixture.Server.Received("popup").Count);
        }

        [Fact]
        public void PromosAreFetchedCachedPagedAndLogged()
        {
            var promos = WombatPromoLib.GetReadyPromoResults();
            // The promos come back in id order 101, 102, 103, and every one carries its grid,
            // portrait and landscape images.
            Assert.Equal(new long[] { 101, 102, 103 }, promos.Select(p => p.id));
            Assert.All(promos, p => Assert.True(p.gridImageBytes != null && p.portraitImageBytes != null && p.landscapeImageBytes != null));
            string cache = File.ReadAllText(Path.Combine(Application.Context.CacheDir.Path, "promoscache.dat"));
            Assert.Contains("com.example.spades", cache);

            PromoResult top = WombatPromoLib.GetTopPromoResult();
            // Which promo is top is not fixed here; it only has to be one of the three.
            Assert.Contains(top, promos);

            // Index 2 is promo 103, given the order asserted above.
            PromoResult spades = promos[2];
            WombatPromoLib.LogPromoView(spades);
            WombatPromoLib.DoPromoClick(spades);
            // The view and the click are logged in the background, so both are awaited together.
            WombatServerFixture.WaitUntil(() => fixture.Server.Received("promolog").Any(r => r["promo"] == "103" && r["action"] == "click")
                && fixture.Server.Received("promolog").Any(r => r["promo"] == "103" && r["action"] == "view"));
            Assert.Equal("market://details?id=com.example.spades", LastStartedAddress());
        }

        [Fact]
        public void PushTokenIsSentAndPushClickIsLogged()
        {
            // A fresh Service serves as the Android context for registering the token; the server
            // must receive it together with the session's user id.
            WombatLib.OnRegisterPushToken_AndroidService(new Service(), "token-1");
            WombatLib.OnPushClickAction_AndroidService(fixture.Host, "77");
            WombatServerFixture.WaitUntil(() => fixture.Server.Received("pushtoken").Any(r => r["token"] == "token-1" && r["user"] == fixture.UserId)
                && fixture.Server.Received("pushclick").Any(r => r["promo"] == "77"));

            // A full market URL is launched unchanged.
            WombatLib.DetectAndLaunchStoreUsingFullMarketURL("market://details?id=com.example.chess");
            Assert.Equal("market://details?id=com.example.chess", LastStartedAddress());
        }

        [Fact]
        public void ExceptionReportsAreSentWhileReportingIsOnAndAtMostFive()
        {
            Exception thrown;
            // Throwing and catching gives the exception a stack trace, as a real one would have.
            try
            {
                throw new InvalidOperationException("boom", new ArgumentException("inner cause"));
            }
            catch (Exception e)
            {
                thrown = e;
            }

            WombatLib.ErrorReportingState.IsReportingToServerEnabled = false;
            // With reporting off, this report must not reach the server; the first received report
            // starting with "report 0" confirms it.
            ExceptionReporter.ReportWombatExceptionAndInternalException("off", thrown);
            WombatLib.ErrorReportingState.IsReportingToServerEnabled = true;
            // Six reports are sent but only five are received, because the reporter stops at five.
            for (int i = 0; i < 6; i++)
            {
                ExceptionReporter.ReportWombatExceptionAndInternalException("report " + i, thrown);
            }

            var reports = fixture.Server.Received("eventlog");
            Assert.Equal(5, reports.Count);
            // The report body starts with the given message followed by " : ", then holds the
            // outer and inner messages and the user id.
            Assert.StartsWith("report 0 : ", reports[0].Body);
            Assert.Contains("boom", reports[0].Body);
            Assert.Contains("inner cause", reports[0].Body);
            Assert.Contains(" UserID: " + fixture.UserId, reports[0].Body);

            // With rethrowing on, the reporter throws the reported exception again; the finally
            // block resets the flag so later tests in the shared state are not affected.
            WombatLib.ErrorReportingState.RethrowExceptionToOS = true;
            try
            {
                Assert.Throws<InvalidOperationException>(() => ExceptionReporter.ReportWombatExceptionAndInternalException("again", thrown));
            }
            finally
            {
                WombatLib.ErrorReportingState.RethrowExceptionToOS = false;
            }
        }

        [Fact]
        public void FileLoggerAppendsToWombatLog()
        {
            string path = Path.Combine(Application.Context.FilesDir.Path, "WombatLog.txt");
            WombatFileLogger.LogToConsoleAndFileBlocking_UnsafeUseOnlyInDebug("first", "one");
            // Whatever the third argument is set to, this entry is still written to the file as
            // checked below.
            WombatFileLogger.LogToConsoleAndFileBlocking_UnsafeUseOnlyInDebug("second", "two", false);

            // The log is read as UTF-16 and split on newlines, dropping empty parts, so the last
            // two entries are the lines just written.
            string[] lines = File.ReadAllText(path, Encoding.Unicode).Split('\n', StringSplitOptions.RemoveEmptyEntries);
            // Each line ends with "]:" followed by two spaces, then the message, an arrow and the
            // value.
            Assert.EndsWith("]:  first -> one", lines[lines.Length - 2]);
            Assert.EndsWith("]:  second -> two", lines[lines.Length - 1]);
        }

        [Fact]
        public void AuxLoggerForwardsToItsCallback()
        {
            string forwarded = null;
            WombatAuxLogger.LogCallback = (tag, message) => forwarded = tag + ":" + message;
            WombatAuxLogger.Log("tag", "message");
            // The callback is cleared before the assertion, so a failure still leaves no callback
            // behind for other code.
            WombatAuxLogger.LogCallback = null;
            Assert.Equal("tag:message", forwarded);
        }
    }
}
