using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Controllers
{
    /// <summary>
    /// Managed peer of the SDK's Java playback thread, which MediaController.InitHapticPlayback takes.
    /// </summary>
    [global::Android.Runtime.Register("com/immersion/hapticmediasdk/controllers/HapticPlaybackThread", DoNotGenerateAcw = true)]
    public class HapticPlaybackThread : global::Java.Lang.Thread
    {
        protected HapticPlaybackThread(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
