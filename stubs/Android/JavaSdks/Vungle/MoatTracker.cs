// Java-side stand-in for the ad SDK's MoatTracker (com.vungle.warren.analytics), written from its binding:
// video viewability tracking. The events it would report to the measurement service are kept in Events;
// nothing is sent.
using System.Collections.Generic;
using Android.Runtime;
using Android.Widget;
using Java.Interop;

namespace JavaSdks.Vungle
{
    [Register("com/vungle/warren/analytics/MoatTracker")]
    public class MoatTracker : JavaInstance
    {
        static readonly string[] quartileEvents = { "firstQuartile", "midpoint", "thirdQuartile" };
        readonly List<string> events = new List<string>();
        readonly bool enabled;
        int duration = -1;
        int position;
        int quartiles;

        MoatTracker(bool enabled)
        {
            this.enabled = enabled;
        }

        public IReadOnlyList<string> Events
        {
            get { return events; }
        }

        /// <summary>
        /// The view is not used here, unlike the SDK's tracker, which connects to it to measure the
        /// video's viewability.
        /// </summary>
        public static MoatTracker Connect(VideoView view, bool enabled)
        {
            return new MoatTracker(enabled);
        }

        public void Start(int duration)
        {
            this.duration = duration;
            position = quartiles = 0;
            Record("start");
        }

        public void OnProgress(int position)
        {
            if (duration <= 0)
                return;
            this.position = position;
            while (quartiles < quartileEvents.Length && (long)position * 4 >= (long)duration * (quartiles + 1))
                Record(quartileEvents[quartiles++]);
        }

        public void SetPlayerVolume(bool on)
        {
            Record(on ? "volumeOn" : "volumeOff");
        }

        public void Stop()
        {
            if (duration < 0)
                return;
            Record(position >= duration ? "complete" : "stop");
            duration = -1;
        }

        void Record(string name)
        {
            if (enabled)
                events.Add(name);
        }
    }
}
