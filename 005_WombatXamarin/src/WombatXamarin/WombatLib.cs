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

namespace WombatXamarin
{
    public static class WombatLib
    {
        private static readonly string GENERAL_SESSION_ERROR = "Error Reporting Session";
        private static readonly string SESSION_URL = "https://api.promoserver.example/session";
        private static readonly string ADREQ_URL = "https://api.promoserver.example/adrequest";
        private static readonly string PROMO_REQUEST_URL = "https://api.promoserver.example/promo";
        private static readonly string PROMO_LOG_URL = "https://api.promoserver.example/promolog";
        private static Random rand = new Random();

        private const int UNKNOWN_SESSION = 0;
        private const int INVALID_SESSION = -1;
        private static long sessionId = UNKNOWN_SESSION;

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

        //Promo
        private static readonly string PROMOS_CACHE_DATAFILE = "promoscache.dat";
        private static PromoResult cachedTopPromo = null;
        private static int cachedTopPromoHits = 0;
        private const int CACHE_PROMO_COUNT = 5;
        private static object promoLock = new Object();
        private static List<PromoResult> pendingPromos = new List<PromoResult>();
        private static List<PromoResult> readyPromos = new List<PromoResult>();
        private static List<PromoResult> deleteablePromos = new List<PromoResult>();

         public static bool IsSessionReady
        {
            get;
            private set;
        }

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

        private static async void DoRequestAd(Action<AdData> dataReceiver, WombatAdType type)
        {
            AdData data = new AdData(dataReceiver);

            try
            {
                StringBuilder sb = new StringBuilder(ADREQ_URL);
                sb.Append("?");
                sb.Append("session="); sb.Append(WebUtility.UrlEncode(sessionId.ToString(System.Globalization.CultureInfo.InvariantCulture))); sb.Append("&");
                sb.Append("appkey="); sb.Append(WebUtility.UrlEncode(applicationKey)); sb.Append("&");
                sb.Append("type="); sb.Append(((int)type).ToString(System.Globalization.CultureInfo.InvariantCulture)); sb.Append("&");
                sb.Append("nonce="); sb.Append(rand.Next(1000000));

                using (var response = await WebRequest.Create(sb.ToString() as string).GetResponseAsync())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        string error = null;

                        string next;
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
                data.FinishAndFallback("WebException while requesting ad, check internet connection");
            }
            catch (Exception)
            {
                data.FinishAndFallback("Exception while requesting ad");
            }
        }

        private static string GetOSVersionString()
        {
            return "win8xaml";
        }

        private static async void SendSessionStart()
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
                if (experimentType != null)
                {
                    sb.Append("&"); sb.Append("exp="); sb.Append(WebUtility.UrlEncode(global::WombatLib.ExperimentHelper.GetRequestString(experimentType)));
                }
                sb.Append("&"); sb.Append("nonce="); sb.Append(rand.Next(1000000));

                sessionReq = WebRequest.Create(sb.ToString() as string) as HttpWebRequest;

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
                                resultSession = long.Parse(next.Substring(next.IndexOf(":") + 1));
                            }
                            else if (next.StartsWith("error:"))
                            {
                                sessionError = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.StartsWith("exp:"))
                            {
                                global::WombatLib.ExperimentHelper.ProcessResponseString(next.Substring(next.IndexOf(":") + 1), experimentType);
                            }
                        }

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
                                RequestAd(adRequestQueueObject.adDataAction, adRequestQueueObject.customType);
                            }

                            RequestPromos();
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

        private static void InitWombatThread()
        {
            SetupState();
            // SendSessionStart is async void and returns at its first await, so the promo cache
            // load runs alongside the session request.
            SendSessionStart();
            LoadPromoCache();
        }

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

                await Task.Run(() => { InitWombatThread(); });
            }
        }

        private static void DoInitialize(string applicationKey, ElbeRexMode mode)
        {
            InitWombatThread();
            
        }

        internal static void DetectAndLaunchStore(string packageName)
        {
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

        internal static event Action<PromoResult> PromosUpdated;

        private static async void LoadPromoCache()
        {
            var file = new Java.IO.File(Application.Context.CacheDir.Path, PROMOS_CACHE_DATAFILE);
            string jsonString = "";

            try
            {
                using (StreamReader sr = File.OpenText(file.Path))
                {
                    jsonString = await sr.ReadToEndAsync();
                }

                JsonValue foundPromos = JsonValue.Parse(jsonString)["readyPromos"];
                List<PromoResult> tempPending = new List<PromoResult>();
                List<PromoResult> tempDeleting = new List<PromoResult>();

                foreach (JsonValue val in foundPromos)
                {
                    tempPending.Add(PromoResult.FromJsonValue(val));
                }

                tempPending.Sort(delegate(PromoResult a, PromoResult b)
                {
                    return a.priority.CompareTo(b.priority);
                });

                // List.Sort is not stable, so this second sort by retrieval time, newest first,
                // does not keep the priority order from the sort above among promos retrieved at
                // the same time.
                tempPending.Sort(delegate(PromoResult a, PromoResult b)
                {
                    return -a._retrievedTime.CompareTo(b._retrievedTime);
                });

                //This forcibly caps the number of cached promos.
                while (tempPending.Count > CACHE_PROMO_COUNT)
                {
                    tempDeleting.Add(tempPending[tempPending.Count - 1]);
                    tempPending.RemoveAt(tempPending.Count - 1);
                }

                lock (promoLock)
                {
                    pendingPromos.AddRange(tempPending);
                    deleteablePromos.AddRange(tempDeleting);
                }

                // Cached promos are processed without downloads, so only promos whose three images
                // are already on disk become ready.
                await ProcessPendingPromos(false);
            }
            catch
            {
            }
        }

        private static async void RequestPromos()
        {
            try
            {
                StringBuilder sb = new StringBuilder(PROMO_REQUEST_URL);
                sb.Append("?");
                sb.Append("session="); sb.Append(WebUtility.UrlEncode(sessionId.ToString(System.Globalization.CultureInfo.InvariantCulture))); sb.Append("&");
                sb.Append("appkey="); sb.Append(WebUtility.UrlEncode(applicationKey)); sb.Append("&");
                sb.Append("nonce="); sb.Append(rand.Next(1000000));

                using (var response = await WebRequest.Create(sb.ToString() as string).GetResponseAsync())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        DateTime retrievedTime = DateTime.UtcNow;
                        List<PromoResult> promoResults = new List<PromoResult>();
                        PromoResult rawPromoResult = null;

                        string next;
                        while ((next = stream.ReadLine()) != null)
                        {
                            if (next.StartsWith("result:"))
                            {
                                string result = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.Contains(",id:"))
                            {
                                rawPromoResult = new PromoResult();
                                // The value is the text after the first colon, so the id must be
                                // the only colon-bearing part after the prefix or long.Parse
                                // throws.
                                rawPromoResult.id = long.Parse(next.Substring(next.IndexOf(":") + 1));
                                rawPromoResult._retrievedTime = retrievedTime;
                            }
                            else if (next.Contains(",clickUrl:"))
                            {
                                rawPromoResult.clickUrl = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.Contains(",marketId:"))
                            {
                                rawPromoResult.marketId = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.Contains(",gridButton:"))
                            {
                                rawPromoResult.gridButton = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.Contains(",portrait:"))
                            {
                                rawPromoResult.portrait = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.Contains(",landscape:"))
                            {
                                rawPromoResult.landscape = next.Substring(next.IndexOf(":") + 1);
                            }
                            else if (next.Contains(",priority:"))
                            {
                                rawPromoResult.priority = int.Parse(next.Substring(next.IndexOf(":") + 1));
                            }
                            else if (next.Contains(",portraitButtonData:"))
                            {
                                // Button data arrives as base64 of UTF-8 JSON text. A malformed
                                // value throws and loses the whole response.
                                byte[] data = Convert.FromBase64String(next.Substring(next.IndexOf(":") + 1));
                                string decodedString = System.Text.Encoding.UTF8.GetString(data);
                                rawPromoResult.portraitButtonData = JsonValue.Parse(decodedString);
                            }
                            else if (next.Contains(",landscapeButtonData:"))
                            {
                                byte[] data = Convert.FromBase64String(next.Substring(next.IndexOf(":") + 1));
                                string decodedString = System.Text.Encoding.UTF8.GetString(data);
                                rawPromoResult.landscapeButtonData = JsonValue.Parse(decodedString);
                            }
                            else if (next.EndsWith(":done"))
                            {
                                promoResults.Add(rawPromoResult);
                                rawPromoResult = null;
                            }
                        }
                        
                        lock (promoLock)
                        {
                            pendingPromos.AddRange(promoResults);
                        }

                        // Promos are processed before the cache is saved, so the file holds the
                        // ready list as it stands after this response.
                        await ProcessPendingPromos(true);
                        await SavePromoCache();
                    }
                }
            }
            catch (WebException)
            {

            }
            catch (Exception e)
            {
                Android.Util.Log.Error("Wombat", "Error Loading promos: " + e.Message);
            }
        }

        private static async Task SavePromoCache()
        {
            var file = new Java.IO.File(Application.Context.CacheDir.Path, PROMOS_CACHE_DATAFILE);
            JsonObject save = new JsonObject();
            JsonArray readyArray = new JsonArray();

            lock (promoLock)
            {
                foreach (PromoResult result in readyPromos)
                {
                    readyArray.Add(result.GetAsJson());
                }
            }

            save.Add("readyPromos", readyArray);
            save.Add("lastSessionId", sessionId);

            try
            {
                byte[] data = Encoding.UTF8.GetBytes(save.ToString());

                using (Stream file2 = new FileStream(file.Path, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize: 4096, useAsync: true))
                {
                    await file2.WriteAsync(data, 0, data.Length);
                }
            }
            catch
            {
            }
        }

        private static async Task MarkStalePromosForDeletion(PromoResult promo)
        {
            await Task.Run(delegate
            {
                UnCachePromoImage(promo.landscape);
                UnCachePromoImage(promo.portrait);
                UnCachePromoImage(promo.gridButton);
            });
        }

        /// <summary>
        /// This takes pending promos one at a time, oldest first. A promo becomes ready only when
        /// all three images are cached. The lock is released during each download so other callers
        /// can keep using the lists.
        /// </summary>
        private static async Task ProcessPendingPromos(bool downloadImages)
        {
            while (true)
            {
                bool replaceExistingPromo = false;
                PromoResult pendingPromo = null;

                lock (promoLock)
                {
                    if (pendingPromos.Count == 0)
                    {
                        break;
                    }

                    pendingPromo = pendingPromos[0];
                    pendingPromos.RemoveAt(0);

                    // Avoid wasting time downloading images that already exist
                    foreach (PromoResult r in readyPromos)
                    {
                        if (pendingPromo.id == r.id)
                        {
                            replaceExistingPromo = true;
                            break;
                        }
                    }

                    // Search potential deletion list to make sure we keep anything that can be activated
                    // among the local promos
                    for (int i = 0; i < deleteablePromos.Count; i++)
                    {
                        if (deleteablePromos[i].id == pendingPromo.id)
                        {
                            // Found one -- unqueue for deletion since we're fairly certain a new
                            // promo of this same ID will show up momentarily and overwrite it
                            deleteablePromos.RemoveAt(i);
                            i--; // Because we just removed this item from the list
                        }
                    }
                }

                bool gridSuccess = await CachePromoImage(pendingPromo.gridButton, downloadImages);
                if (!gridSuccess)
                {
                    // If any image is missing, the images already cached for this promo are
                    // removed, and the promo is dropped from this pass.
                    await MarkStalePromosForDeletion(pendingPromo);
                    continue;
                }

                bool portraitSuccess = await CachePromoImage(pendingPromo.portrait, downloadImages);
                if (!portraitSuccess)
                {
                    await MarkStalePromosForDeletion(pendingPromo);
                    continue;
                }

                bool landscapeSuccess = await CachePromoImage(pendingPromo.landscape, downloadImages);
                if (!landscapeSuccess)
                {
                    await MarkStalePromosForDeletion(pendingPromo);
                    continue;
                }

                lock (promoLock)
                {
                    if (replaceExistingPromo)
                    {
                        // Every ready entry with this id is removed. After each removal the next
                        // item shifts into the current index and is not checked.
                        for (int i = 0; i < readyPromos.Count; i++)
                        {
                            if (readyPromos[i].id == pendingPromo.id)
                            {
                                readyPromos.RemoveAt(i);

                                // No break? There shouldn't be more than one...
                            }
                        }
                    }

                    // Ready promos stay sorted by ascending priority. A new promo goes before the
                    // first entry with a strictly higher priority, so it follows any existing
                    // entries with equal priority.
                    bool inserted = false;
                    for (int i = 0; i < readyPromos.Count; i++)
                    {
                        if (pendingPromo.priority < readyPromos[i].priority)
                        {
                            readyPromos.Insert(i, pendingPromo);
                            inserted = true;
                            break;
                        }
                    }

                    if (!inserted)
                    {
                        readyPromos.Add(pendingPromo);
                    }
                }

                if (PromosUpdated != null)
                {
                    PromosUpdated(pendingPromo);
                }
            }

            // Stale promos are deleted only after a server fetch, never when loading from cache.
            // That way images still needed by promos that are about to reload are kept.
            if (downloadImages)
            {
                while (true)
                {
                    PromoResult obsoletePromo = null;

                    lock (promoLock)
                    {
                        if (deleteablePromos.Count == 0)
                        {
                            break;
                        }

                        obsoletePromo = deleteablePromos[0];
                        deleteablePromos.RemoveAt(0);
                    }

                    await MarkStalePromosForDeletion(obsoletePromo);
                }
            }
        }

        private static async Task<bool> CachePromoImage(string urlString, bool downloadImage)
        {
            try
            {
                Uri uri = new Uri(urlString);
                var fileInfo = GetPromoImageFile(urlString);

                // An existing file counts as cached without a download, even when downloadImage is
                // false.
                if (fileInfo.Exists())
                {
                    return true;
                }
                else if (downloadImage)
                {
                    byte[] data = await new WebClient().DownloadDataTaskAsync(uri);
                    using (Stream file = new FileStream(fileInfo.Path, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize: 4096, useAsync: true))
                    {
                        await file.WriteAsync(data, 0, data.Length);
                    }
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        private static bool UnCachePromoImage(string urlString)
        {
            try
            {
                Uri uri = new Uri(urlString);
                var fileInfo = GetPromoImageFile(urlString);

                if (!fileInfo.Exists())
                {
                    return false;
                }

                fileInfo.Delete();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The file name is only the last path segment of the URL, so two URLs ending in the same
        /// name share one cache file.
        /// </summary>
        internal static Java.IO.File GetPromoImageFile(string urlString)
        {
            Uri uri = new Uri(urlString);
            // A URL with no path segments leaves Segments empty, and this index then throws.
            string resourceName = uri.Segments[uri.Segments.Length - 1];

            return new Java.IO.File(Application.Context.CacheDir.Path, resourceName);
        }

        internal static List<PromoResult> GetReadyPromoResults()
        {
            lock (promoLock)
            {
                return new List<PromoResult>(readyPromos);
            }
        }

        internal static PromoResult GetTopPromoResult()
        {
            // The same top promo is handed out for up to CACHE_PROMO_COUNT further calls before a
            // new one is drawn. No lock guards the counter or the cached promo.
            if (cachedTopPromo != null && cachedTopPromoHits < CACHE_PROMO_COUNT)
            {
                cachedTopPromoHits++;
                return cachedTopPromo;
            }
            else
            {
                cachedTopPromoHits = 0;
                cachedTopPromo = GenerateTopPromoResult();
                return cachedTopPromo;
            }
        }

        private static PromoResult GenerateTopPromoResult()
        {
            var results = GetReadyPromoResults();

            if (results.Count == 0)
            {
                return null;
            }

            double totalWeight = 0;
            foreach (var rest in results)
            {
                // A lower priority number gives a larger weight, e^(-priority/10). Priority 0
                // weighs 1, priority 10 about 0.37 and priority 20 about 0.14.
                totalWeight += Math.Exp(-rest.priority / 10.0);
            }

            // The roll draws from 100 weighted slots plus one flat slot per promo. With 3 promos,
            // 3 of 103 rolls pick a promo directly by index and the rest are spread by weight.
            int weightMin = 100;
            int totalCount = weightMin + results.Count;
            int roll = rand.Next(totalCount);

            // Do immediate return if main roll is larger
            if (roll >= weightMin)
            {
                return results[roll - weightMin];
            }
            else
            {
                // Calculate each weight and compare against random roll
                foreach (var rest in results)
                {
                    // Each promo's share of the roll is its weight as a rounded percentage of the
                    // total weight. With priorities 0 and 10 the weights are 1 and about 0.368, so
                    // the shares are about 73 and 27.
                    roll -= (int)Math.Round((Math.Exp(-rest.priority / 10.0) / totalWeight) * 100);

                    // A roll of 0 returns the first promo at once. Because the shares are rounded,
                    // their sum can fall short of 100, which leaves the fallback below reachable.
                    if (roll <= 0)
                    {
                        return rest;
                    }
                }

                // Hit this if we pass all the ranges... unlikely but just in case
                return results[results.Count - 1];
            }
        }

        internal static void LogPromoView(PromoResult promo)
        {
            // The view and click flags make each promo object log each action at most once. The
            // flag is set as soon as the request starts, so a failed send is not retried.
            if (!promo._sentViewLog)
            {
                LogPromoAction(promo, "view");
                promo._sentViewLog = true;
            }
        }

        internal static void LogPromoClick(PromoResult promo)
        {
            if (!promo._sentClickLog)
            {
                LogPromoAction(promo, "click");
                promo._sentClickLog = true;
            }
        }

        private static async void LogPromoAction(PromoResult promo, string action)
        {
            try
            {
                StringBuilder sb = new StringBuilder(PROMO_LOG_URL);
                sb.Append("?");
                sb.Append("session="); sb.Append(WebUtility.UrlEncode(sessionId.ToString(System.Globalization.CultureInfo.InvariantCulture))); sb.Append("&");
                sb.Append("promo="); sb.Append(WebUtility.UrlEncode(promo.id.ToString())); sb.Append("&");
                sb.Append("action="); sb.Append(WebUtility.UrlEncode(action)); sb.Append("&");
                sb.Append("nonce="); sb.Append(rand.Next(1000000));

                using (var response = await WebRequest.Create(sb.ToString() as string).GetResponseAsync())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        return;
                    }
                }
            }
            catch (WebException)
            {

            }
            catch (Exception e)
            {
                Android.Util.Log.Error("Wombat", "Error Logging: " + e.Message);
            }
        }

        internal class AdRequestQueueObject
        {
            public Action<AdData> adDataAction;
            public WombatAdType customType;

            public AdRequestQueueObject(Action<AdData> adDataAction, WombatAdType customType)
            {
                this.adDataAction = adDataAction;
                this.customType = customType;
            }
        }
    }
}
