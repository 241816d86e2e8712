using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using WombatXamarin;

namespace Wombat
{
    /// <summary>
    /// The members the game calls: the start with its options and handlers, the session's state,
    /// the server's addresses, store links, push notifications and the platform's log and alerts.
    /// The session, house-ad and experiment core is in WombatXamarin's WombatLib.cs.
    /// </summary>
    public static partial class WombatLib
    {
        public delegate void OnNewSessionStarted(long sessionId);

        /// <summary>
        /// Receives the ad provider ids of the session answer's "mediation:" line, in order.
        /// </summary>
        public delegate void OnAdMediationLoaded(string[] adProviderIds);

        /// <summary>
        /// Receives the A/B test id sent with the session start and the session answer's "exp:"
        /// value ("expId-optId." per experiment, see ExperimentHelper), or null without one.
        /// </summary>
        public delegate void OnAbTestDataLoaded(string abTestId, string experimentAnswer);

        /// <summary>
        /// Setting (an environment variable): the base address of the cross-promo server. Without
        /// it the addresses in the code are used as they are.
        /// </summary>
        public const string ServerAddressSetting = "WOMBAT_SERVER_URL";

        internal static string POPUP_REQUEST_URL => ServerUrl("https://api.promoserver.example/popup");
        internal static string POPUP_LOG_URL => ServerUrl("https://api.promoserver.example/popuplog");
        internal static string EVENT_LOG_URL => ServerUrl("https://api.promoserver.example/eventlog");
        private static string PUSH_TOKEN_URL => ServerUrl("https://api.promoserver.example/pushtoken");
        private static string PUSH_CLICK_URL => ServerUrl("https://api.promoserver.example/pushclick");

        private const string LOG_TAG = "wombat";
        private const string LOG_TAG_PUSH_NOTIFICATIONS = "wombat_push";

        private static string abTestId;
        private static string experimentAnswer;
        private static string[] adProviderIds = new string[0];

        public static Activity AppActivity { get; private set; }
        public static bool IsDebugModeEnabled { get; private set; }
        public static bool LoadCrossPromoAds { get; private set; } = true;
        public static bool LoadPopupAds { get; private set; }
        public static bool DoesGameSupportPortraitMode { get; private set; } = true;
        public static bool DoesGameSupportLandscapeMode { get; private set; } = true;
        public static bool WasInitializedUsingInitializedHelperClass { get; set; }

        public static bool IsValidSessionId
        {
            get { return sessionId != UNKNOWN_SESSION && sessionId != INVALID_SESSION; }
        }

        public static class ErrorReportingState
        {
            public static bool IsReportingToServerEnabled { get; set; } = true;
            public static bool RethrowExceptionToOS { get; set; }
        }

        /// <summary>
        /// Starts a session for the game and, once the server has answered, calls the handlers
        /// (on a worker thread) and loads the popup. Promos load alongside when asked for.
        /// </summary>
        public static async void Initialize(Activity activity, bool isDebugBuild, PlatformType platform,
            bool loadBanner, bool loadCrossPromo, bool loadPopup, string appKey,
            bool supportsPortrait, bool supportsLandscape,
            OnNewSessionStarted onNewSessionStarted, OnAdMediationLoaded onAdMediationLoaded,
            OnAbTestDataLoaded onAbTestDataLoaded, string abTestId, bool forceUseTestServer)
        {
            AppActivity = activity;
            IsDebugModeEnabled = isDebugBuild;
            LoadCrossPromoAds = loadCrossPromo;
            LoadPopupAds = loadPopup;
            DoesGameSupportPortraitMode = supportsPortrait;
            DoesGameSupportLandscapeMode = supportsLandscape;
            WombatLib.abTestId = abTestId;
            applicationKey = appKey;
            mode = ElbeRexMode.Advertising;
            experimentType = null;
            IsSessionReady = false;
            lock (adRequestLock)
            {
                sessionId = UNKNOWN_SESSION;
            }

            try
            {
                await Task.Run(async () =>
                {
                    SetupState();
                    stateData.Platform = platform;
                    Task promoCacheLoad = loadCrossPromo ? WombatPromoLib.InitializeAsync() : Task.CompletedTask;
                    await SendSessionStart();
                    await promoCacheLoad;
                });

                if (IsValidSessionId)
                {
                    onNewSessionStarted?.Invoke(sessionId);
                }
                onAdMediationLoaded?.Invoke(adProviderIds);
                if (abTestId != null)
                {
                    onAbTestDataLoaded?.Invoke(abTestId, experimentAnswer);
                }

                if (loadPopup)
                {
                    await WombatPopupLib.InitializeAsync();
                    await WombatPopupLib.RequestPopupIfRequired();
                    WombatPopupLib.NewSessionStarted();
                }
            }
            catch (Exception e)
            {
                ExceptionReporter.ReportWombatExceptionAndInternalException("WombatLib.Initialize", e);
            }
        }

        /// <summary>
        /// The server address in the code, moved to the base address of the setting if it is set.
        /// </summary>
        private static string ServerUrl(string address)
        {
            string server = Environment.GetEnvironmentVariable(ServerAddressSetting);
            if (string.IsNullOrEmpty(server))
            {
                return address;
            }
            return server.TrimEnd('/') + new Uri(address).PathAndQuery;
        }

        public static bool GetIsDebugOrStagingBuildIndependentOfWombatFlags()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }

        public static long GetSessionId()
        {
            return sessionId;
        }

        public static string GetApplicationKey()
        {
            return applicationKey;
        }

        public static string GetUserID_ValidOnlyAfterSessionStart()
        {
            return stateData?.UserId;
        }

        public static string GetWombatBuildVersion()
        {
            return typeof(WombatLib).Assembly.GetName().Version.ToString();
        }

        public static string GetLanguageCode()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }

        public static string GetLogTagPushNotifications()
        {
            return LOG_TAG_PUSH_NOTIFICATIONS;
        }

        public static void SetRequestHeaders(WebHeaderCollection headers)
        {
            headers[HttpRequestHeader.CacheControl] = "no-cache";
        }

        public static void AssertThatWombatWasFullySetup()
        {
            if (applicationKey == null)
            {
                Assert("Wombat was used before it was initialized");
            }
        }

        public static void AssertThatOnActivatedWasCalled()
        {
            if (AppActivity == null)
            {
                Assert("Wombat was used without the game's activity");
            }
        }

        private static void Assert(string message)
        {
            LogPlatform("Assert: " + message);
            if (IsDebugModeEnabled)
            {
                throw new WombatException(message);
            }
        }

        public static void LogPlatform(string message)
        {
            Android.Util.Log.Verbose(LOG_TAG, message);
        }

        /// <summary>
        /// Debug builds show the message in an alert; every build logs it.
        /// </summary>
        public static void ShowPlatformPopupMessage(string message)
        {
            LogPlatform(message);
            Activity activity = AppActivity;
            if (IsDebugModeEnabled && activity != null)
            {
                activity.RunOnUiThread(() =>
                {
                    new AlertDialog.Builder(activity)
                        .SetTitle(message)
                        .SetPositiveButton("OK", (sender, args) => { })
                        .Show();
                });
            }
        }

        public static void DetectAndLaunchStoreUsingFullMarketURL(string marketUrl)
        {
            try
            {
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(marketUrl));
                intent.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intent);
            }
            catch (Exception e)
            {
                LogPlatform("DetectAndLaunchStoreUsingFullMarketURL failed: " + e.Message);
            }
        }

        /// <summary>
        /// Sends the push token of this device to the server, so it can reach this user.
        /// </summary>
        public static void OnRegisterPushToken_AndroidService(Context context, string token)
        {
            StringBuilder request = new StringBuilder(PUSH_TOKEN_URL);
            request.Append("?appkey="); request.Append(WebUtility.UrlEncode(applicationKey ?? ""));
            request.Append("&user="); request.Append(WebUtility.UrlEncode((stateData ?? new WombatState()).UserId));
            request.Append("&token="); request.Append(WebUtility.UrlEncode(token));
            request.Append("&nonce="); request.Append(rand.Next(1000000));
            SendToServer(request.ToString(), "push token");
        }

        /// <summary>
        /// Logs that the game was opened from the push notification of the given promo.
        /// </summary>
        public static void OnPushClickAction_AndroidService(Activity activity, string promoId)
        {
            StringBuilder request = new StringBuilder(PUSH_CLICK_URL);
            request.Append("?session="); request.Append(WebUtility.UrlEncode(sessionId.ToString(CultureInfo.InvariantCulture)));
            request.Append("&appkey="); request.Append(WebUtility.UrlEncode(applicationKey ?? ""));
            request.Append("&user="); request.Append(WebUtility.UrlEncode((stateData ?? new WombatState()).UserId));
            request.Append("&promo="); request.Append(WebUtility.UrlEncode(promoId));
            request.Append("&nonce="); request.Append(rand.Next(1000000));
            SendToServer(request.ToString(), "push click");
        }

        private static async void SendToServer(string url, string what)
        {
            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                SetRequestHeaders(request.Headers);
                using (WebResponse response = await request.GetResponseAsync())
                using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                {
                    string line;
                    while ((line = stream.ReadLine()) != null)
                    {
                        if (line.StartsWith("error:"))
                        {
                            LogPlatform("Sending " + what + " failed: " + line);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogPlatform("Sending " + what + " failed: " + e.Message);
            }
        }
    }
}
