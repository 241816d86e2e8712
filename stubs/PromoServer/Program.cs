// Starts the cross-promo server replacement beside the game: dotnet run --project stubs/PromoServer -- --port 5080
// (--data <folder> serves another data folder). Stops on Ctrl+C.
using System;
using System.Threading;

namespace PromoServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5080;
            string data = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--data")
                {
                    data = args[i + 1];
                }
            }

            var stopped = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stopped.Set();

            using (var server = new CrossPromoServer(data, Console.WriteLine))
            {
                server.Start(port);
                Console.WriteLine("Cross-promo server replacement at " + server.BaseAddress);
                Console.WriteLine("Point the game at it with " + "WOMBAT_SERVER_URL=" + server.BaseAddress);
                stopped.Wait();
            }
            return 0;
        }
    }
}
