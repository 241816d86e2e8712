using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Utils
{
    /// <summary>
    /// Managed peer of the SDK's Java file manager, which HapticDownloadThread's constructor takes.
    /// </summary>
    [global::Android.Runtime.Register("com/immersion/hapticmediasdk/utils/FileManager", DoNotGenerateAcw = true)]
    public class FileManager : global::Java.Lang.Object
    {
        protected FileManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
