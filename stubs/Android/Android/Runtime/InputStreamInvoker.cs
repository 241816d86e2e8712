// Stand-in for Xamarin.Android's InputStreamInvoker: the managed Stream behind a Java InputStream handle.
using System;
using System.IO;

namespace Android.Runtime
{
    public static class InputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<InputStreamAdapter>(handle, transfer)?.BaseStream;
        }
    }
}
