// Stand-in for Xamarin's Java.Lang.Object: the managed peer of a Java object, with the handle that the JNI
// stand-in (Java.Interop.JavaVm) knows it by. An object made by managed code gets its Java object, and so its
// handle, the first time the handle is asked for.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers members = new JniPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;
        bool madeByManagedCode;

        public Object()
        {
            madeByManagedCode = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && madeByManagedCode)
                    handle = JavaVm.Attach(this);
                return handle;
            }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return members.JniPeerType.PeerReference.Handle; }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        public virtual JniPeerMembers JniPeerMembers
        {
            get { return members; }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JavaVm.Bind(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)JavaVm.GetPeer(handle, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public override string ToString()
        {
            return JavaVm.JavaToString(handle) ?? base.ToString();
        }

        public void Dispose()
        {
            Dispose(true);
            JavaVm.Release(handle, this);
            handle = IntPtr.Zero;
            madeByManagedCode = false;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
