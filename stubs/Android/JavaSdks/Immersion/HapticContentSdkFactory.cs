// Java-side stand-in for the haptics SDK's HapticContentSDKFactory, written from its binding: it makes the
// SDK for the one mode the binding defines, media playback.
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace JavaSdks.Immersion
{
    [Register("com/immersion/hapticmediasdk/HapticContentSDKFactory")]
    public class HapticContentSdkFactory : JavaInstance
    {
        // The binding names these opaque static ints; they are declared so that its lookups find them, and hold
        // no behaviour.
        public static int B04460446044604460446ц;
        public static int B0446цццц0446;
        public static int Bццццц0446;
        public static int Bц0446ццц0446() => 0;

        public static HapticContentSdk GetNewSDKInstance(int mode, Context context)
        {
            return mode == HapticContentSdk.SdkmodeMediaplayback ? new MediaPlaybackSdk(context) : null;
        }
    }
}
