// Stand-in for Xamarin.Android's JValue: one JNI argument slot (a primitive, or the handle of an object).
using System;

namespace Android.Runtime
{
    public struct JValue
    {
        readonly long value;

        public JValue(bool value)
        {
            this.value = value ? 1 : 0;
        }

        public JValue(int value)
        {
            this.value = value;
        }

        public JValue(long value)
        {
            this.value = value;
        }

        public JValue(IntPtr value)
        {
            this.value = (long)value;
        }

        public JValue(IJavaObject value)
        {
            this.value = value == null ? 0 : (long)value.Handle;
        }
    }
}
