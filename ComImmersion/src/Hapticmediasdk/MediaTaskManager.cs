using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk
{
    /// <summary>
    /// Managed peer of the SDK's Java task manager; HapticContentSDK.MMediaTaskManager and the
    /// MediaController constructor pass it through JNI.
    /// </summary>
    [global::Android.Runtime.Register("com/immersion/hapticmediasdk/MediaTaskManager", DoNotGenerateAcw = true)]
    public class MediaTaskManager : global::Java.Lang.Object
    {
        protected MediaTaskManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
