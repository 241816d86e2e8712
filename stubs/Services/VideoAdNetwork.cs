// Stand-in for the video ad networks' SDKs: no ad network. Each load has a video ready at once; a video
// "plays" for PlayTime and is then watched to its end, unless it is closed before (Close). A test may end
// the playing video at once (FinishPlaying). One video plays at a time.
using System;
using System.Threading;

namespace Services
{
    public static class VideoAdNetwork
    {
        static readonly object sync = new object();
        static Action<bool> playing;
        static Timer timer;

        public static TimeSpan PlayTime { get; set; } = TimeSpan.FromSeconds(5);

        public static bool IsPlaying
        {
            get
            {
                lock (sync)
                {
                    return playing != null;
                }
            }
        }

        /// <summary>
        /// Loads a video of the network for the placement; the callback hears whether one is ready.
        /// </summary>
        public static void Load(string network, string placement, Action<bool> onLoaded)
        {
            onLoaded(true);
        }

        /// <summary>
        /// Plays the loaded video; the callback hears, on a thread of the network's, whether it was
        /// watched to its end.
        /// </summary>
        public static void Play(string network, string placement, Action<bool> onFinished)
        {
            lock (sync)
            {
                if (playing == null)
                {
                    playing = onFinished;
                    timer = new Timer(state => End(true), null, PlayTime, Timeout.InfiniteTimeSpan);
                    return;
                }
            }
            onFinished(false);
        }

        /// <summary>
        /// The player closes the playing video before its end.
        /// </summary>
        public static void Close()
        {
            End(false);
        }

        /// <summary>
        /// For tests: the playing video reaches its end now.
        /// </summary>
        public static void FinishPlaying()
        {
            End(true);
        }

        static void End(bool watched)
        {
            Action<bool> finished;
            lock (sync)
            {
                finished = playing;
                playing = null;
                timer?.Dispose();
                timer = null;
            }
            finished?.Invoke(watched);
        }
    }
}
