// Java-side stand-in for the ad SDK's VungleAnalytics (com.vungle.warren.analytics), written from its binding:
// ping sends each tracking URL through the API client and gives back the ones that failed, to be tried again.
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace JavaSdks.Vungle
{
    [Register("com/vungle/warren/analytics/VungleAnalytics")]
    public class VungleAnalytics : JavaInstance
    {
        readonly VungleApiClient client;

        public VungleAnalytics(VungleApiClient client)
        {
            this.client = client;
        }

        public string[] Ping(string[] urls)
        {
            return urls?.Where(url => !client.Ping(url)).ToArray();
        }
    }
}
