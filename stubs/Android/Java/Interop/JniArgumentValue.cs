// Stand-in for Java.Interop's JniArgumentValue: one JNI argument slot, laid out like Android.Runtime.JValue.
using System;

namespace Java.Interop
{
    public struct JniArgumentValue
    {
        readonly long value;

        public JniArgumentValue(bool value)
        {
            this.value = value ? 1 : 0;
        }

        public JniArgumentValue(int value)
        {
            this.value = value;
        }

        public JniArgumentValue(IntPtr value)
        {
            this.value = (long)value;
        }
    }
}
