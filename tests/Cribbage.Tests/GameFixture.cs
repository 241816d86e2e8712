/*
 * Sets up one shared game for the test collection. A background thread drains a queue of actions,
 * and Run hands each action to it and blocks until it finishes, rethrowing any exception with its
 * original stack. The constructor points settings and Android data into a temporary folder, starts
 * the cross-promo server and exports its address before any game code runs. It then posts a push
 * message and creates and resumes the activity from that notification's intent. Dispose pauses and
 * destroys the activity on the same thread before ending the queue, stopping the server and
 * deleting the folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Cribbage;
using Cribbage.Screens;
using Draronor;
using Firebase.Messaging;
using PromoServer;
using Wombat;
using Xunit;

namespace Cribbage.Tests
{
    /// <summary>
    /// One game for the tests, started as Program starts it (MainActivity through its life-cycle)
    /// with its settings in a folder of its own, and run frame by frame on the thread that owns its
    /// window until the main menu shows. Wombat talks to the cross-promo server replacement, started on
    /// a free port; before the start a push message came, and the game is opened from its notification.
    /// </summary>
    public sealed class GameFixture : IDisposable
    {
        /// <summary>
        /// Actions waiting for the game thread; CompleteAdding in Dispose ends the consumer's loop.
        /// </summary>
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        readonly Instrumentation instrumentation = new Instrumentation();

        public readonly string SettingsFolder = Path.Combine(Path.GetTempPath(), "cribbage-tests-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> ScreensSeen = new List<string>();
        public readonly List<float> PercentsSeen = new List<float>();
        public MainActivity Activity;
        public readonly CrossPromoServer Server = new CrossPromoServer();
        public static readonly Dictionary<string, string> PushMessage = new Dictionary<string, string>
        {
            { "lorvivioId", "7" }, { "lorvivioTitle", "New game" }, { "lorvivioBody", "Try our new solitaire" },
            { "lorvivioPromoId", "301" }, { "lorvivioPromoEnbl", "true" }, { "lorvivioClickAction", "market://details?id=com.example.solitaire" },
        };
        public Notification OpeningNotification;

        public GameFixture()
        {
            // A single consumer runs queued actions one at a time in order, so game work sent
            // through Run stays on one thread.
            new Thread(() =>
            {
                foreach (var action in work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true }.Start();

            // Set before the activity exists, so the game's settings and data paths point into the
            // fresh folder.
            AppSettingsManager.SettingsFolder = SettingsFolder;
            Android.Content.Context.DataFolder = Path.Combine(SettingsFolder, "data");
            Server.Start(CrossPromoServer.FindFreePort());
            Environment.SetEnvironmentVariable(WombatLib.ServerAddressSetting, Server.BaseAddress);
            new CribbageFirebaseMessagingReceiver().OnMessageReceived(new RemoteMessage(PushMessage));
            // Last() takes the most recent posting, expected to be the one raised by the message
            // above, and throws if nothing was posted.
            OpeningNotification = NotificationManager.FromContext(Application.Context).Posted.Last();
            Run(() =>
            {
                Activity = new MainActivity { Intent = OpeningNotification.ContentIntent.Intent };
                instrumentation.CallActivityOnCreate(Activity, null);
                instrumentation.CallActivityOnResume(Activity);
                MainMenuScreen menu = null;
                // Stops once the menu is visible and not transitioning, or after 1000 frames; the
                // loop does not report which.
                for (int frame = 0; frame < 1000 && !(menu != null && menu.Visible && !menu.IsTransitioning); frame++)
                {
                    Activity.Game.RunOneFrame();
                    // Names are added only when the screen changes, so ScreensSeen holds the
                    // sequence of screens rather than one entry per frame.
                    if (ScreensSeen.Count == 0 || ScreensSeen[ScreensSeen.Count - 1] != Activity.Game.CurrentScreenName)
                        ScreensSeen.Add(Activity.Game.CurrentScreenName);
                    PercentsSeen.Add(AssetHelper.PercentLoaded);
                    menu = Activity.Game.GetGameModel<MainMenuScreen>();
                }
            });
        }

        public CribbageGame Game
        {
            get { return Activity.Game; }
        }

        public void Pause()
        {
            Run(() => instrumentation.CallActivityOnPause(Activity));
        }

        /// <summary>
        /// Runs the action on the game's thread and waits for it.
        /// </summary>
        public void Run(Action action)
        {
            // Captured on the game thread and rethrown on the caller's, so a failing assertion
            // inside action fails the test with its original stack.
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                // Waits for the game thread to finish the action; done is disposed only after
                // that.
                done.Wait();
            }
            error?.Throw();
        }

        public void Frames(int count)
        {
            Run(() =>
            {
                for (int i = 0; i < count; i++)
                    Game.RunOneFrame();
            });
        }

        public void Dispose()
        {
            Run(() =>
            {
                // Pause comes before destroy, in life-cycle order.
                instrumentation.CallActivityOnPause(Activity);
                instrumentation.CallActivityOnDestroy(Activity);
            });
            work.CompleteAdding();
            Server.Stop();
            Directory.Delete(SettingsFolder, true);
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
