using System;
using Android.Runtime;

namespace Com.Vungle.Warren.UI.View
{
    /// <summary>
    /// Managed peer of the SDK's Java full-screen ad view, which IPresentationFactory takes.
    /// </summary>
    [global::Android.Runtime.Register("com/vungle/warren/ui/view/FullAdWidget", DoNotGenerateAcw = true)]
    public class FullAdWidget : global::Java.Lang.Object
    {
        protected FullAdWidget(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
