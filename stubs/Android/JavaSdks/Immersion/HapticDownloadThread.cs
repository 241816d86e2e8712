// Java-side stand-in for the haptics SDK's HapticDownloadThread (com.immersion.hapticmediasdk.controllers),
// written from its binding: writeToFile takes the haptic track's bytes from a stream, kept here in memory,
// until the thread is terminated.
using System.IO;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace JavaSdks.Immersion
{
    [Register("com/immersion/hapticmediasdk/controllers/HapticDownloadThread")]
    public class HapticDownloadThread : JavaInstance
    {
        // The binding names these opaque static ints; they are declared so that its lookups find them, and hold
        // no behaviour.
        public static int B04150415Е041504150415;
        public static int B0415ЕЕ041504150415;
        public static int BЕ0415Е041504150415;
        public static int BЕЕ0415041504150415;
        public static int B0415Е0415041504150415() => 0;
        public static int B0427ЧЧЧЧЧ() => 0;
        public static int BЕ04150415041504150415() => 0;

        readonly MemoryStream received = new MemoryStream();
        bool terminated;

        public HapticDownloadThread(string url, Handler handler, bool flag, object fileManager)
        {
        }

        public bool IsFirstPacketReady()
        {
            return received.Length > 0;
        }

        public void Terminate()
        {
            terminated = true;
        }

        public bool WriteToFile(InputStreamAdapter input, int length)
        {
            if (terminated)
                return false;
            var bytes = new byte[length];
            int count = 0, read;
            while (count < length && (read = input.BaseStream.Read(bytes, count, length - count)) > 0)
                count += read;
            received.Write(bytes, 0, count);
            return count == length;
        }
    }
}
