using System;
using Android.Runtime;

namespace Com.Vungle.Warren
{
    /// <summary>
    /// Managed peer of the SDK's Java ad settings, which IPresentationFactory takes.
    /// </summary>
    [global::Android.Runtime.Register("com/vungle/warren/AdConfig", DoNotGenerateAcw = true)]
    public class AdConfig : global::Java.Lang.Object
    {
        protected AdConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
