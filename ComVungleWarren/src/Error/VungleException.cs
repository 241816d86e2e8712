using System;
using Android.Runtime;

namespace Com.Vungle.Warren.Error
{
    /// <summary>
    /// Managed peer of the SDK's Java exception, which the callback interfaces receive.
    /// </summary>
    [global::Android.Runtime.Register("com/vungle/warren/error/VungleException", DoNotGenerateAcw = true)]
    public class VungleException : global::Java.Lang.Exception
    {
        protected VungleException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
