// Example caller of the haptics binding: it makes the SDK for a haptic track's URL (the first argument, or
// a made-up https one), plays, pauses, seeks, resumes and stops, and prints each result code with the SDK's
// status; then it tries a URL of an unsupported protocol.
using System;
using Android.Content;
using Com.Immersion.Hapticmediasdk;

namespace HapticsExample
{
    static class Program
    {
        static void Main(string[] args)
        {
            var url = args.Length > 0 ? args[0] : "https://media.example/clip.hapt";
            var sdk = HapticContentSDKFactory.GetNewSDKInstance(HapticContentSDK.SdkmodeMediaplayback, new Context());
            Console.WriteLine("Haptics SDK " + sdk.Version + ", status " + sdk.GetSDKStatus());
            Show("OpenHaptics(" + url + ")", sdk.OpenHaptics(url), sdk);
            Show("Play()", sdk.Play(), sdk);
            Show("Pause()", sdk.Pause(), sdk);
            Show("Seek(1500)", sdk.Seek(1500), sdk);
            Show("Resume()", sdk.Resume(), sdk);
            Show("Stop()", sdk.Stop(), sdk);
            Show("OpenHaptics(ftp://media.example/clip.hapt)", sdk.OpenHaptics("ftp://media.example/clip.hapt"), sdk);
            sdk.Dispose();
            Console.WriteLine("Dispose(), status " + sdk.GetSDKStatus());
        }

        static void Show(string call, int code, HapticContentSDK sdk)
        {
            Console.WriteLine(call + " -> " + code + ", status " + sdk.GetSDKStatus());
        }
    }
}
