// Example caller of the ad binding: it connects a viewability tracker to a video view and runs it through a
// video, pings two tracking URLs on a small server of its own on this machine (one it answers, one it does
// not) and prints those that failed, and prints the tables the DB adapters name.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android.Content;
using Android.Widget;
using Com.Vungle.Warren;
using Com.Vungle.Warren.Analytics;
using Com.Vungle.Warren.Model;

namespace AdsExample
{
    static class Program
    {
        static void Main()
        {
            var tracker = MoatTracker.Connect(new VideoView(new Context()), true);
            tracker.Start(30000);
            for (int position = 0; position <= 30000; position += 7500)
                tracker.OnProgress(position);
            tracker.SetPlayerVolume(false);
            tracker.Stop();
            Console.WriteLine("Tracker " + MoatTracker.VungleId + " ran through a 30 s video");

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var site = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            var server = new HttpListener();
            server.Prefixes.Add(site);
            server.Start();
            new Thread(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    var context = server.GetContext();
                    context.Response.StatusCode = context.Request.RawUrl == "/impression" ? 204 : 404;
                    context.Response.Close();
                }
            }).Start();
            var failed = new VungleAnalytics(new VungleApiClient()).Ping(new[] { site + "impression", site + "unknown" });
            server.Close();
            Console.WriteLine("Pings that failed: " + string.Join(", ", failed));

            Console.WriteLine("Tables: " + new AdAssetDBAdapter().TableName() + ", " + new AdvertisementDBAdapter().TableName());
        }
    }
}
