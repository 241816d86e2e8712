using System;
using Android.Runtime;

namespace Com.Vungle.Warren.Network
{
    /// <summary>
    /// Managed peer of the SDK's Java network response, which ICall and ICallback pass.
    /// </summary>
    [global::Android.Runtime.Register("com/vungle/warren/network/Response", DoNotGenerateAcw = true)]
    public class Response : global::Java.Lang.Object
    {
        protected Response(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
