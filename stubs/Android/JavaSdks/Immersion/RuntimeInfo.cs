// Java-side stand-in for the haptics SDK's RuntimeInfo (com.immersion.hapticmediasdk.utils), written from its
// binding: whether haptics are on, switched by mute and unmute.
using Android.Runtime;
using Java.Interop;

namespace JavaSdks.Immersion
{
    [Register("com/immersion/hapticmediasdk/utils/RuntimeInfo")]
    public class RuntimeInfo : JavaInstance
    {
        // The binding names these opaque static ints; they are declared so that its lookups find them, and hold
        // no behaviour.
        public static int B0415Е0415ЕЕ0415;
        public static int BЕ04150415ЕЕ0415;
        public static int BЕЕ0415ЕЕ0415;
        public static int BЕЕЕ0415Е0415;
        public static int B041504150415ЕЕ0415() => 0;

        bool muted;

        public bool AreHapticsEnabled()
        {
            return !muted;
        }

        public void Mute()
        {
            muted = true;
        }

        public void Unmute()
        {
            muted = false;
        }
    }
}
