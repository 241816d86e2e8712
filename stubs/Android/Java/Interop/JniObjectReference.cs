// Stand-in for Java.Interop's JniObjectReference: a JNI handle as Java.Interop passes it.
using System;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
