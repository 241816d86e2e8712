/*
 * Checks three parts of the bound ad SDK. It checks the video tracker's events, read from the Java
 * object behind the binding's handle. It checks the analytics ping against a local HTTP server,
 * and the database adapters' table names against their creation queries.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using Com.Vungle.Warren;
using Com.Vungle.Warren.Analytics;
using Com.Vungle.Warren.Model;
using Java.Interop;
using Xunit;

namespace Bindings.Tests
{
    public class AdsTests
    {
        /// <summary>
        /// Plays 1000 units: progress 300 passes the first quartile (250), muting falls before the
        /// midpoint, and progress 1000 crosses midpoint, third quartile and completion, the order
        /// the enabled case asserts.
        /// </summary>
        static string[] Run(bool enabled)
        {
            var tracker = MoatTracker.Connect(new VideoView(new Context()), enabled);
            tracker.Start(1000);
            tracker.OnProgress(300);
            tracker.SetPlayerVolume(false);
            tracker.OnProgress(1000);
            tracker.Stop();
            return ((JavaSdks.Vungle.MoatTracker)JavaVm.Resolve(tracker.Handle)).Events.ToArray();
        }

        [Fact]
        public void TrackerReportsQuartilesVolumeAndEndOnlyWhenEnabled()
        {
            Assert.Equal(new[] { "start", "firstQuartile", "volumeOff", "midpoint", "thirdQuartile", "complete" }, Run(true));
            Assert.Empty(Run(false));
        }

        [Fact]
        public void PingGivesBackTheUrlsThatFailed()
        {
            // Port 0 lets the OS choose a free loopback port; the listener is stopped so the HTTP
            // server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var prefix = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            using var server = new HttpListener();
            server.Prefixes.Add(prefix);
            server.Start();
            Task.Run(async () =>
            {
                while (server.IsListening)
                {
                    var context = await server.GetContextAsync();
                    // Only /seen gets 200, so only the /lost URL fails.
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/seen" ? 200 : 404;
                    context.Response.Close();
                }
            });
            var urls = new[] { prefix + "seen", prefix + "lost" };

            Assert.Equal(new[] { prefix + "lost" }, new VungleAnalytics(new VungleApiClient()).Ping(urls));
            // Ping must leave the caller's array as it was.
            Assert.Equal(prefix + "seen", urls[0]);
        }

        [Fact]
        public void AdaptersNameTheTablesTheirQueriesCreate()
        {
            var asset = new AdAssetDBAdapter().TableName();
            var advertisement = new AdvertisementDBAdapter().TableName();

            Assert.Equal(AdAssetDBAdapter.AdAssetColumns.TableName, asset);
            Assert.Matches("^CREATE TABLE IF NOT EXISTS " + asset + @" ?\(", AdAssetDBAdapter.CreateAssetTableQuery);
            Assert.Equal(AdvertisementDBAdapter.AdvertisementColumns.TableName, advertisement);
            Assert.Matches("^CREATE TABLE IF NOT EXISTS " + advertisement + @" ?\(", AdvertisementDBAdapter.CreateAdvertisementTableQuery);
        }
    }
}
