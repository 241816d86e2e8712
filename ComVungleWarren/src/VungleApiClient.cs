using Android.Runtime;

namespace Com.Vungle.Warren
{
    /// <summary>
    /// Managed peer of the SDK's Java API client, which VungleAnalytics sends its pings through.
    /// </summary>
    [global::Android.Runtime.Register("com/vungle/warren/VungleApiClient", DoNotGenerateAcw = true)]
    public class VungleApiClient : global::Java.Lang.Object
    {
    }
}
