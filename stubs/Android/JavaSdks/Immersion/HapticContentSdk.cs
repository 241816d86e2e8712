// Java-side stand-in for the haptics SDK's HapticContentSDK (com.immersion.hapticmediasdk), written from its
// binding: the playback state that the binding reports as SDKStatus, kept in the mSDKStatus field, and the
// result codes the binding defines. The haptic track itself is not fetched or decoded; a plain vibration
// device runs while the SDK plays with haptics on.
using Android.Runtime;
using Java.Interop;

namespace JavaSdks.Immersion
{
    [Register("com/immersion/hapticmediasdk/HapticContentSDK")]
    public abstract class HapticContentSdk : JavaInstance
    {
        public const int Success = 0;
        public const int Invalid = -1;
        public const int InaccessibleUrl = -2;
        public const int PermissionDenied = -3;
        public const int MalformedUrl = -4;
        public const int UnsupportedProtocol = -5;
        public const int SdkmodeMediaplayback = 0;

        /// <summary>
        /// The version that HapticMediaSDKVersion.Version gives in the binding.
        /// </summary>
        const string Version = "v2.0.68.4";

        // The binding names these opaque static ints; they are declared so that its lookups find them, and hold
        // no behaviour.

        public static int B044604460446ццц;

        public static int B0446цц0446цц;

        public static int Bц0446ц0446цц;

        public static int Bццц0446цц;

        public static int B04460446ц0446цц() => 0;

        public virtual int BБ04110411Б04110411() => 0;

        public static int Bцц04460446цц() => 0;

        public bool MDisposed;
        public object MMediaTaskManager;
        public SdkStatus MSDKStatus = SdkStatus.NotInitialized;

        public RuntimeInfo RuntimeInfo { get; } = new RuntimeInfo();

        public VibrationDevice Device { get; } = new VibrationDevice();

        bool IsOpen
        {
            get { return MSDKStatus != SdkStatus.NotInitialized && MSDKStatus != SdkStatus.Disposed; }
        }

        public abstract int OpenHaptics(string url);

        public string GetVersion()
        {
            return Version;
        }

        public SdkStatus GetSDKStatus()
        {
            return MSDKStatus;
        }

        public int Play()
        {
            return IsOpen ? Become(SdkStatus.Playing) : Invalid;
        }

        public int Pause()
        {
            return MSDKStatus == SdkStatus.Playing ? Become(SdkStatus.Paused) : Invalid;
        }

        public int Resume()
        {
            return MSDKStatus.IsPaused ? Become(SdkStatus.Playing) : Invalid;
        }

        public int Stop()
        {
            return MSDKStatus == SdkStatus.Playing || MSDKStatus.IsPaused ? Become(SdkStatus.Stopped) : Invalid;
        }

        public int Seek(int position)
        {
            return Move(position);
        }

        /// <summary>
        /// The player's own position, handed in while it plays, keeps the haptics in step with it.
        /// </summary>
        public int Update(long position)
        {
            return Move(position);
        }

        public int Mute()
        {
            if (MDisposed)
                return Invalid;
            RuntimeInfo.Mute();
            return Become(MSDKStatus);
        }

        public int Unmute()
        {
            if (MDisposed)
                return Invalid;
            RuntimeInfo.Unmute();
            return Become(MSDKStatus);
        }

        public void Dispose()
        {
            MDisposed = true;
            Become(SdkStatus.Disposed);
        }

        [Register("finalize")]
        public void OnFinalize()
        {
            if (!MDisposed)
                Dispose();
        }

        /// <summary>
        /// Seek and update: a position in the haptic track (in milliseconds) is taken while the SDK is open.
        /// </summary>
        int Move(long position)
        {
            if (!IsOpen || position < 0)
                return Invalid;
            return Success;
        }

        protected int Become(SdkStatus status)
        {
            MSDKStatus = status;
            if (status == SdkStatus.Playing && RuntimeInfo.AreHapticsEnabled())
                Device.Start();
            else
                Device.Stop();
            return Success;
        }
    }
}
