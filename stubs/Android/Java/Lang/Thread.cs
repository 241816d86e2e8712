// Stand-in for Xamarin's Java.Lang.Thread: the peer of a Java thread.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Thread : Object, IRunnable
    {
        protected Thread(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }
}
