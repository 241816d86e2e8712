// Java-side stand-in for the haptics SDK's enum HapticContentSDK.SDKStatus, written from its binding: the nine
// states, valueOf, valueOfCaseInsensitive and values.
using System;
using Android.Runtime;
using Java.Interop;

namespace JavaSdks.Immersion
{
    [Register("com/immersion/hapticmediasdk/HapticContentSDK$SDKStatus")]
    public sealed class SdkStatus : JavaInstance
    {
        [Register("NOT_INITIALIZED")]
        public static readonly SdkStatus NotInitialized = new SdkStatus("NOT_INITIALIZED");

        [Register("INITIALIZED")]
        public static readonly SdkStatus Initialized = new SdkStatus("INITIALIZED");

        [Register("PLAYING")]
        public static readonly SdkStatus Playing = new SdkStatus("PLAYING");

        [Register("PAUSED")]
        public static readonly SdkStatus Paused = new SdkStatus("PAUSED");

        [Register("PAUSED_DUE_TO_BUFFERING")]
        public static readonly SdkStatus PausedDueToBuffering = new SdkStatus("PAUSED_DUE_TO_BUFFERING");

        [Register("PAUSED_DUE_TO_TIMEOUT")]
        public static readonly SdkStatus PausedDueToTimeout = new SdkStatus("PAUSED_DUE_TO_TIMEOUT");

        [Register("STOPPED")]
        public static readonly SdkStatus Stopped = new SdkStatus("STOPPED");

        [Register("STOPPED_DUE_TO_ERROR")]
        public static readonly SdkStatus StoppedDueToError = new SdkStatus("STOPPED_DUE_TO_ERROR");

        [Register("DISPOSED")]
        public static readonly SdkStatus Disposed = new SdkStatus("DISPOSED");

        static readonly SdkStatus[] all =
        {
            NotInitialized, Initialized, Playing, Paused, PausedDueToBuffering, PausedDueToTimeout, Stopped, StoppedDueToError, Disposed
        };

        // The binding names these opaque static ints; they are declared so that its lookups find them, and hold
        // no behaviour.

        public static int B04170417ЗЗЗЗ;

        public static int B0417ЗЗЗЗЗ;

        public static int B044Aъ044A044A044A044A;

        public static int Bъ044A044A044A044A044A;

        public static int B0417З0417ЗЗЗ() => 0;

        public static int BЗ0417ЗЗЗЗ() => 0;

        public static int BЗЗ0417ЗЗЗ() => 0;

        readonly string name;

        SdkStatus(string name)
        {
            this.name = name;
        }

        public bool IsPaused
        {
            get { return this == Paused || this == PausedDueToBuffering || this == PausedDueToTimeout; }
        }

        /// <summary>
        /// An unknown name throws ArgumentException, where a Java enum's valueOf throws
        /// IllegalArgumentException; a null name also ends in ArgumentException here, where Java's
        /// valueOf throws NullPointerException.
        /// </summary>
        public static SdkStatus ValueOf(string name)
        {
            return Array.Find(all, s => s.name == name) ?? throw new ArgumentException("No SDKStatus named " + name);
        }

        public static SdkStatus ValueOfCaseInsensitive(string name)
        {
            return ValueOf(name?.ToUpperInvariant());
        }

        public static SdkStatus[] Values()
        {
            return (SdkStatus[])all.Clone();
        }

        public override string ToString()
        {
            return name;
        }
    }
}
