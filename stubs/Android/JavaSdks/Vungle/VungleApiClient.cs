// Java-side stand-in for the ad SDK's VungleApiClient (com.vungle.warren), written from its callers: of the
// client only the tracking ping is used (by VungleAnalytics), a plain HTTP GET of the URL given.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace JavaSdks.Vungle
{
    [Register("com/vungle/warren/VungleApiClient")]
    public class VungleApiClient : JavaInstance
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public bool Ping(string url)
        {
            try
            {
                using (var response = http.GetAsync(url).GetAwaiter().GetResult())
                    return response.IsSuccessStatusCode;
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is InvalidOperationException || e is UriFormatException)
            {
                return false;
            }
        }
    }
}
