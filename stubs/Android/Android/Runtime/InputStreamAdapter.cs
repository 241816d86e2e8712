// Stand-in for Xamarin.Android's InputStreamAdapter: a Java InputStream that reads from a managed Stream.
using System;
using System.IO;

namespace Android.Runtime
{
    public class InputStreamAdapter : Java.Lang.Object
    {
        public InputStreamAdapter(Stream stream)
        {
            BaseStream = stream;
        }

        public Stream BaseStream { get; }

        public static IntPtr ToLocalJniHandle(Stream value)
        {
            return value == null ? IntPtr.Zero : new InputStreamAdapter(value).Handle;
        }
    }
}
