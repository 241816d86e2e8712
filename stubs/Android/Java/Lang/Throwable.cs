// Stand-in for Xamarin's Java.Lang.Throwable: a managed exception that is also the peer of a Java one.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static IntPtr java_class_handle;

        /// <summary>
        /// Xamarin creates the Java throwable here; this stub makes none, so Handle stays zero.
        /// </summary>
        public Throwable(string message)
            : base(message)
        {
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass
        {
            get { return JNIEnv.FindClass("java/lang/Throwable", ref java_class_handle); }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Throwable); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JavaVm.Bind(value, this);
        }

        public void Dispose()
        {
            JavaVm.Release(Handle, this);
            Handle = IntPtr.Zero;
        }
    }
}
