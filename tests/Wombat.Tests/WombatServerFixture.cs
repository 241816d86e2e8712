/*
 * Starts the local cross-promo server on a free port and points the library at it through an
 * environment variable. It then initialises the library as a game would: both keys, orientations,
 * popup and promo grid, the host activity and callbacks that record the session id, ad provider
 * ids and A/B answer. The constructor blocks until a session has started and three promos and the
 * popup are ready. The collection definition shares one instance between both test classes, and
 * parallel runs are turned off because the library keeps static state. Dispose stops the server
 * and deletes the temporary data folder.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Microsoft.Xna.Framework;
using PromoServer;
using Wombat;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wombat.Tests
{
    /// <summary>
    /// Starts the cross-promo server replacement on a free local port, points the library at it,
    /// and starts the library as the game does, waiting for the session, the promos and the popup.
    /// </summary>
    public sealed class WombatServerFixture : IDisposable
    {
        public const string DebugKey = "debug-key";
        public const string ProductionKey = "production-key";
        public const string AbTestRequest = "3_1-2-.";

        public WombatServerFixture()
        {
            // A new folder for each run keeps cache and log files from earlier runs out of the
            // tests.
            Android.Content.Context.DataFolder = Path.Combine(Path.GetTempPath(), "wombat-tests-" + Guid.NewGuid().ToString("N"));
            Server = new CrossPromoServer();
            Server.Start(CrossPromoServer.FindFreePort());
            // This must be set before FinishInitialization, so the library contacts this server
            // and not its default.
            Environment.SetEnvironmentVariable(WombatLib.ServerAddressSetting, Server.BaseAddress);

            Host = new Activity();
            // Bridges the session callback to a blocking wait. TrySetResult ignores any later
            // session, such as one started by an ad view with its own key.
            var sessionStarted = new TaskCompletionSource<long>();
            WombatInitializer.PrepareForInitialization()
                .SetApplicationKeyGooglePlayServerProduction(ProductionKey)
                .SetApplicationKeyGooglePlayServerDebugAndStaging(DebugKey)
                .SetSupportedOrientations(DisplayOrientation.LandscapeLeft | DisplayOrientation.Portrait)
                .SetLoadAdsPopup()
                .SetLoadAdsPromoGrid()
                .SetAndroidActivity(Host)
                .SetHandlerNewSessionStarted(id => sessionStarted.TrySetResult(id))
                .SetHandlerMediationLoaded(ids => AdProviderIds = ids)
                .EnableABTests(AbTestRequest)
                .SetHandlerAbTestLoadedLoaded((id, answer) => ExperimentAnswer = answer)
                .FinishInitialization();

            // The session must start within 20 seconds or the whole collection fails with "no
            // session".
            Assert.True(sessionStarted.Task.Wait(TimeSpan.FromSeconds(20)), "no session");
            SessionId = sessionStarted.Task.Result;
            // Read only after the wait, because the user id is valid only once a session has
            // started.
            UserId = WombatLib.GetUserID_ValidOnlyAfterSessionStart();
            WaitUntil(() => WombatPromoLib.GetReadyPromoResults().Count == 3 && WombatPopupLib.IsInitialized());
        }

        public CrossPromoServer Server { get; private set; }
        public Activity Host { get; private set; }
        public long SessionId { get; private set; }
        public string UserId { get; private set; }
        public string[] AdProviderIds { get; private set; }
        public string ExperimentAnswer { get; private set; }

        /// <summary>
        /// Polls the condition every 20 ms and fails the test after 20 seconds. The condition is
        /// checked first, so one that already holds returns without sleeping.
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Server.Stop();
            try
            {
                // A failure to delete the folder is ignored so cleanup cannot fail the run.
                Directory.Delete(Android.Content.Context.DataFolder, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// Ties the "Wombat" collection name to the fixture, so both test classes get the same server
    /// and library session.
    /// </summary>
    [CollectionDefinition("Wombat")]
    public class WombatCollection : ICollectionFixture<WombatServerFixture>
    {
    }
}
