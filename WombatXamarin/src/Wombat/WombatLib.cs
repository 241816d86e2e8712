/*
 * Starts an ad session with the promo server and serves ad requests once that session's outcome is
 * known. Initialize stores the key and runs InitWombatThread on a pool thread. That thread builds
 * device state and sends the session request without awaiting it. RequestAd is the entry point for
 * ads: under adRequestLock it fails, queues or forwards to DoRequestAd, depending on sessionId.
 * SendSessionStart drains the queue when the reply or a failure arrives. Both requests read a
 * line-based reply of "key:value" lines, and DetectAndLaunchStore opens a store page for a package
 * through an Android intent.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Json;
using WombatXamarin;

namespace Wombat
{
    public static partial class WombatLib
    {
        /// <summary>
        /// Stored in sessionError when the session request throws, replacing any text an "error:"
        /// line had already set.
        /// </summary>
        private static readonly string GENERAL_SESSION_ERROR = "Error Reporting Session";
        /// <summary>
        /// These are expression-bodied properties, so ServerUrl runs on every read and each request
        /// builds its URL afresh.
        /// </summary>
        private static string SESSION_URL => ServerUrl("https://api.promoserver.example/session");
        private static string ADREQ_URL => ServerUrl("https://api.promoserver.example/adrequest");
        internal static string PROMO_REQUEST_URL => ServerUrl("https://api.promoserver.example/promo");
        internal static string PROMO_LOG_URL => ServerUrl("https://api.promoserver.example/promolog");
        /// <summary>
        /// Supplies the nonce query parameter of both requests, a value from 0 to 999999.
        /// </summary>
        private static Random rand = new Random();

        /// <summary>
        /// sessionId has three states: 0 while the session reply is pending, -1 after a failure or
        /// a reply without a "session:" line, and otherwise the server's id. RequestAd branches on
        /// exactly these values.
        /// </summary>
        private const int UNKNOWN_SESSION = 0;
        private const int INVALID_SESSION = -1;
        private static long sessionId = UNKNOWN_SESSION;

        /// <summary>
        /// Guards sessionId and adRequestQueue together. When the queue is drained it is swapped
        /// for a new list rather than cleared, so the old list can be walked outside the lock.
        /// </summary>
        private static object adRequestLock = new Object();
        private static List<AdRequestQueueObject> adRequestQueue = new List<AdRequestQueueObject>();

        private static WombatState stateData;
        private static ElbeRexMode mode;
        private static string applicationKey;

        private const int STARTUP_DELAY_MS = 15;
        private static HttpWebRequest sessionReq;
        private static string sessionError;

        //Experiment
        private static Type experimentType;

         /// <summary>
         /// Set to true once a session attempt ends, whether or not it produced a usable id.
         /// Initialize sets it back to false when given a new key. Only this class can change it.
         /// </summary>
         public static bool IsSessionReady
        {
            get;
            private set;
        }

        /// <summary>
        /// In the failure case the callback runs at once on the caller's thread while adRequestLock
        /// is still held. In the ready case it runs later, from DoRequestAd's continuation. A
        /// callback that calls RequestAd again re-enters the lock, which a C# lock allows on the
        /// same thread.
        /// </summary>
        internal static void RequestAd(Action<AdData> dataReceiver, WombatAdType type)
        {
            lock (adRequestLock)
            {
                // Requests made before the session reply is known wait in the queue. Once the
                // session has failed, callers get the error result at once.
                if (sessionId == INVALID_SESSION)
                {
                    dataReceiver(new AdData("Cannot connect to elberex"));
                }
                else if (sessionId == UNKNOWN_SESSION)
                {
                    adRequestQueue.Add(new AdRequestQueueObject(dataReceiver, type));
                }
                else
                {
                    DoRequestAd(dataReceiver, type);
                }
            }
        }

        /// <summary>
        /// The caller cannot await this method because it is async void. The AdData wraps
        /// dataReceiver, and every path, including both catch blocks, ends in Finish or
        /// FinishAndFallback.
        /// </summary>
        private static async void DoRequestAd(Action<AdData> dataReceiver, WombatAdType type)
        {
            AdData data = new AdData(dataReceiver);

            try
            {
                // For example, session 42, key "k" and type 1 give ADREQ_URL followed by
                // "?session=42&appkey=k&type=1&nonce=" and a random number.
                StringBuilder sb = new StringBuilder(ADREQ_URL);
                sb.Append("?");
                sb.Append("session="); sb.Append(WebUtility.UrlEncode(sessionId.ToString(System.Globalization.CultureInfo.InvariantCulture))); sb.Append("&");
                sb.Append("appkey="); sb.Append(WebUtility.UrlEncode(applicationKey)); sb.Append("&");
                sb.Append("type="); sb.Append(((int)type).ToString(System.Globalization.CultureInfo.InvariantCulture)); sb.Append("&");
                sb.Append("nonce="); sb.Append(rand.Next(1000000));

                using (var response = await WebRequest.Create(sb.ToString()).GetResponseAsync())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        string error = null;

                        string next;
                        // Lines are matched by prefix, and the value is whatever follows the first
                        // colon, so a value that itself contains colons keeps them. Lines with
                        // other prefixes are ignored, and a repeated key keeps its last value.
                        while((next = stream.ReadLine()) != null)
                        {
                            if (next.StartsWith("result:"))
                            {
                                string result = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.StartsWith("error:"))
                            {
                                error = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.StartsWith("type:"))
                            {
                                // A non-numeric type makes int.Parse throw. The general catch
                                // below handles that and reports "Exception while requesting ad".
                                data.ResponseType = (ResponseType)int.Parse(next.Substring(next.IndexOf(":") + 1));
                            }
                            else if (next.StartsWith("url:"))
                            {
                                data.ClickUrl = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.StartsWith("image:"))
                            {
                                data.ImageUrl = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.StartsWith("marketid:"))
                            {
                                data.MarketId = next.Substring(next.IndexOf(":") + 1);
                            }
                        }

                        // An error line outranks everything else. The two banner types finish only
                        // if an "image:" line was read. AdsHidden finishes without an image, and
                        // any other outcome falls back.
                        if (error != null)
                        {
                            data.FinishAndFallback(error);
                        }
                        else if (data.ResponseType == ResponseType.StandardWPBanner && data.ImageUrl != null)
                        {
                            data.Finish();
                        }
                        else if (data.ResponseType == ResponseType.FallbackToStandardWPBanner && data.ImageUrl != null)
                        {
                            data.Finish();
                        }
                        else if (data.ResponseType == ResponseType.AdsHidden)
                        {
                            data.Finish();
                        }
                        else
                        {
                            data.FinishAndFallback("Reporting no ad!");
                        }
                    }
                }
            }
            catch (WebException)
            {
                // This catch sits before the general one because WebException also derives from
                // Exception. A failed HTTP status from GetResponseAsync is reported here.
                data.FinishAndFallback("WebException while requesting ad, check internet connection");
            }
            catch (Exception)
            {
                data.FinishAndFallback("Exception while requesting ad");
            }
        }

        /// <summary>
        /// A constant that is sent as the version parameter of the session request.
        /// </summary>
        private static string GetOSVersionString()
        {
            return "win8xaml";
        }

        /// <summary>
        /// Reads stateData, so SetupState must have run first. If stateData is null, building the
        /// URL throws, and the catch treats that as a failed session.
        /// </summary>
        private static async Task SendSessionStart()
        {
            try
            {
                StringBuilder sb = new StringBuilder(SESSION_URL);
                sb.Append("?");
                sb.Append("user="); sb.Append(WebUtility.UrlEncode(stateData.UserId)); sb.Append("&");
                sb.Append("appkey="); sb.Append(WebUtility.UrlEncode(applicationKey)); sb.Append("&");
                sb.Append("platform="); sb.Append(WebUtility.UrlEncode(((int)stateData.Platform).ToString())); sb.Append("&");
                sb.Append("version="); sb.Append(WebUtility.UrlEncode(GetOSVersionString())); sb.Append("&");
                sb.Append("appversion="); sb.Append(WebUtility.UrlEncode(stateData.AppVersion)); sb.Append("&");
                sb.Append("country="); sb.Append(WebUtility.UrlEncode(stateData.Region));
                // At most one exp parameter is sent. The reflected experiment string takes
                // precedence over abTestId.
                if (experimentType != null)
                {
                    sb.Append("&"); sb.Append("exp="); sb.Append(WebUtility.UrlEncode(ExperimentHelper.GetRequestString(experimentType)));
                }
                else if (abTestId != null)
                {
                    sb.Append("&"); sb.Append("exp="); sb.Append(WebUtility.UrlEncode(abTestId));
                }
                sb.Append("&"); sb.Append("nonce="); sb.Append(rand.Next(1000000));

                sessionReq = WebRequest.Create(sb.ToString()) as HttpWebRequest;

                using (var response = await sessionReq.GetResponseAsync())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        // If the response has no "session:" line, the session stays
                        // INVALID_SESSION and later ad requests fail at once instead of waiting in
                        // the queue.
                        long resultSession = INVALID_SESSION;
                        string next;
                        while ((next = stream.ReadLine()) != null)
                        {
                            if (next.StartsWith("session:"))
                            {
                                // A malformed id makes long.Parse throw, so the catch marks the
                                // session invalid. Anything already read from earlier lines, such
                                // as experiment answers, stays applied.
                                resultSession = long.Parse(next.Substring(next.IndexOf(":") + 1));
                            }
                            else if (next.StartsWith("error:"))
                            {
                                sessionError = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.StartsWith("exp:"))
                            {
                                // experimentType is passed even when it is null.
                                // ProcessResponseString swallows the resulting exception in its
                                // own catch, so only experimentAnswer is stored.
                                experimentAnswer = next.Substring(next.IndexOf(":") + 1);
                                ExperimentHelper.ProcessResponseString(experimentAnswer, experimentType);
                            }
                            else if (next.StartsWith("mediation:"))
                            {
                                // The list is split on commas with empty entries dropped, so
                                // "a,,b," gives two ids.
                                adProviderIds = next.Substring(next.IndexOf(":") + 1).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            }
                        }

                        // Outside Advertising mode the reply is read but nothing is published:
                        // sessionId stays unknown and IsSessionReady is not set.
                        if (mode == ElbeRexMode.Advertising)
                        {
                            List<AdRequestQueueObject> toProcess = null;
                            lock (adRequestLock)
                            {
                                // The session id, the queue swap and the ready flag all change
                                // under adRequestLock. RequestAd uses the same lock, so any
                                // request either joins the queue before the swap or sees the new
                                // id and runs at once.
                                sessionId = resultSession;
                                toProcess = adRequestQueue;
                                adRequestQueue = new List<AdRequestQueueObject>();
                                IsSessionReady = true;
                            }

                            // Queued requests go back through RequestAd after the lock is
                            // released, so they take whatever id the response set. If no
                            // "session:" line came, that id is INVALID_SESSION and each caller
                            // receives the error result.
                            foreach (var adRequestQueueObject in toProcess)
                            {
                                RequestAd(adRequestQueueObject.adDataAction, adRequestQueueObject.adType);
                            }

                            // Promos are requested after the queue is drained, whether or not the
                            // reply held a session id.
                            if (LoadCrossPromoAds)
                            {
                                WombatPromoLib.RequestPromos();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                sessionError = GENERAL_SESSION_ERROR;

                // The session is reported ready even when it failed, so anyone waiting on
                // IsSessionReady stops waiting. The failure itself shows only through sessionError
                // and the invalid id.
                IsSessionReady = true;

                // Unlike the success path, these callbacks are invoked directly with the error
                // result rather than being routed back through RequestAd.
                if (mode == ElbeRexMode.Advertising)
                {
                    List<AdRequestQueueObject> toProcess = null;
                    lock (adRequestLock)
                    {
                        sessionId = INVALID_SESSION;
                        toProcess = adRequestQueue;
                        adRequestQueue = new List<AdRequestQueueObject>();
                    }

                    foreach (var adRequestQueueObject in toProcess)
                    {
                        adRequestQueueObject.adDataAction(new AdData("Cannot connect to elberex"));
                    }
                }
            }
        }

        private static void SetupState()
        {
            stateData = new WombatState();
        }

        /// <summary>
        /// Runs on the pool thread started by Initialize. SetupState comes first because
        /// SendSessionStart reads stateData while building its URL.
        /// </summary>
        private static void InitWombatThread()
        {
            SetupState();
            // SendSessionStart returns at its first await, so the promo cache
            // load runs alongside the session request.
            SendSessionStart();
            if (LoadCrossPromoAds)
            {
                WombatPromoLib.InitializeAsync();
            }
        }

        /// <summary>
        /// async void, so the call returns at the await, before initialization finishes. Callers
        /// learn of completion only through IsSessionReady.
        /// </summary>
        public static async void Initialize(string applicationKey, Type experimentStaticType = null)
        {
            // Calling again with the same key does nothing. A new key resets the mode and
            // readiness and starts a new session without clearing the old queue or promos.
            if (WombatLib.applicationKey != applicationKey)
            {
                WombatLib.applicationKey = applicationKey;
                WombatLib.mode = ElbeRexMode.Advertising;
                WombatLib.experimentType = experimentStaticType;
                WombatLib.IsSessionReady = false;

                // Task.Run moves the Android lookups in WombatState and the request setup off the
                // calling thread.
                await Task.Run(() => { InitWombatThread(); });
            }
        }

        private static void DoInitialize(string applicationKey, ElbeRexMode mode)
        {
            InitWombatThread();
            
        }

        public static void DetectAndLaunchStore(string packageName)
        {
            // The installer name is read outside the try, so a failure here reaches the caller. A
            // null or empty name routes the user to the market link.
            string installer = Application.Context.PackageManager.GetInstallerPackageName(Application.Context.PackageName);

            try
            {
                // A store check on the installer name sends Amazon installs to the Amazon app
                // store. If that store cannot be opened, the user goes to the market page instead.
                if (!string.IsNullOrEmpty(installer) && installer.Contains("amazon"))
                {
                    try
                    {
                        Intent intent = new Intent("android.intent.action.VIEW", global::Android.Net.Uri.Parse("amzn://apps/android?p=" + packageName));
                        // NewTask is required because the activity starts from the application
                        // context, not from an activity.
                        intent.AddFlags(ActivityFlags.NewTask);
                        Application.Context.StartActivity(intent);
                    }
                    catch
                    {
                        Intent intent = new Intent("android.intent.action.VIEW", global::Android.Net.Uri.Parse("market://details?id=" + packageName));
                        intent.AddFlags(ActivityFlags.NewTask);
                        Application.Context.StartActivity(intent);
                    }
                }
                else
                {
                    Intent intent = new Intent("android.intent.action.VIEW", global::Android.Net.Uri.Parse("market://details?id=" + packageName));
                    intent.AddFlags(ActivityFlags.NewTask);
                    Application.Context.StartActivity(intent);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Holds one deferred RequestAd call. When the session outcome is known, SendSessionStart
        /// replays it, either through RequestAd or by handing the error result straight to its
        /// callback.
        /// </summary>
        internal class AdRequestQueueObject
        {
            public Action<AdData> adDataAction;
            public WombatAdType adType;

            public AdRequestQueueObject(Action<AdData> adDataAction, WombatAdType adType)
            {
                this.adDataAction = adDataAction;
                this.adType = adType;
            }
        }
    }
}
