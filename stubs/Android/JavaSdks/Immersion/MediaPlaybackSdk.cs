// Java-side stand-in for the haptics SDK's MediaPlaybackSDK (com.immersion.hapticmediasdk), written from its
// binding: openHaptics checks the haptic track's URL and answers with the binding's result codes. An http or
// https URL is taken as given (the track would be downloaded); a file URL must name a readable file.
using System;
using System.IO;
using Android.Content;
using Android.Runtime;

namespace JavaSdks.Immersion
{
    [Register("com/immersion/hapticmediasdk/MediaPlaybackSDK")]
    public class MediaPlaybackSdk : HapticContentSdk
    {
        // The binding names these opaque static ints; they are declared so that its lookups find them, and hold
        // no behaviour.
        public static int B044A044Aъъ044Aъ;
        public static int B044Aъъъ044Aъ;
        public static int Bъ044Aъъ044Aъ;
        public static int Bъъ044Aъ044Aъ;
        public static int B044A044A044Aъ044Aъ() => 0;
        public static int B044Aъ044Aъ044Aъ() => 0;
        public static int Bъ044A044Aъ044Aъ() => 0;

        public MediaPlaybackSdk(Context context)
        {
        }

        public override int OpenHaptics(string url)
        {
            if (MDisposed || url == null)
                return Invalid;
            var result = Check(url);
            if (result != Success)
                return result;
            return Become(SdkStatus.Initialized);
        }

        static int Check(string url)
        {
            var colon = url.IndexOf(':');
            if (colon <= 0 || !Uri.CheckSchemeName(url.Substring(0, colon)) || !Uri.TryCreate(url, UriKind.Absolute, out var uri))
                return MalformedUrl;
            if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                return Success;
            if (!uri.IsFile)
                return UnsupportedProtocol;
            try
            {
                using (File.OpenRead(uri.LocalPath))
                    return Success;
            }
            catch (UnauthorizedAccessException)
            {
                return PermissionDenied;
            }
            catch (IOException)
            {
                return InaccessibleUrl;
            }
        }
    }
}
