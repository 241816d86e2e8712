/*
 * Fetches cross-promotion entries from a server, keeps those whose images exist in local files,
 * and gives the game weighted picks plus view and click logging. InitializeAsync reloads the saved
 * cache into pendingPromos and checks it against images already on disk without downloading.
 * RequestPromos fetches new entries, queues them and processes them with downloads, then saves
 * readyPromos back to the cache file. ProcessPendingPromosAsync is the one path from pending to
 * ready: it caches images, inserts each entry by ascending priority and raises PromosUpdated.
 * Afterwards it deletes files of promos marked deleteable, but only in the download pass. The
 * three lists are shared across threads and guarded by promoLock; network and file work happens
 * outside the lock.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Json;
using Android.Content;
using Android.OS;
using Java.IO;
using Java.Security;
using Java.Util;
using System.Globalization;
using Microsoft.Xna.Framework.Media;

namespace Wombat
{
    public static class WombatPromoLib
    {
        static readonly string PROMOS_CACHE_DATAFILE = "promoscache.dat";
        /// <summary>
        /// The promo that GetTopPromoResult keeps returning until cachedTopPromoHits reaches
        /// CACHE_PROMO_COUNT.
        /// </summary>
        static PromoResult cachedTopPromo = null;
        static int cachedTopPromoHits = 0;
        /// <summary>
        /// Also the number of promos LoadPromoCacheAsync keeps from the cache file.
        /// </summary>
        const int CACHE_PROMO_COUNT = 5;

        /// <summary>
        /// Guards pendingPromos, readyPromos and deleteablePromos; hold it only for list work,
        /// never across an await.
        /// </summary>
        static object promoLock = new object();

        /// <summary>
        /// pendingPromos holds entries waiting for the image check; readyPromos is kept in
        /// ascending priority order; deleteablePromos holds entries whose image files are to be
        /// deleted.
        /// </summary>
        static List<PromoResult> pendingPromos = new List<PromoResult>();
        static List<PromoResult> readyPromos = new List<PromoResult>();
        static List<PromoResult> deleteablePromos = new List<PromoResult>();

        // Thread-safe: the log tasks draw from it on pool threads while callers draw too.
        static System.Random rand = System.Random.Shared;

        /// <summary>
        /// Raised once for each promo that enters readyPromos, on whichever thread is running
        /// ProcessPendingPromosAsync, after the lock is released.
        /// </summary>
        internal static event Action<PromoResult> PromosUpdated;

        internal static async Task InitializeAsync()
        {
            await LoadPromoCacheAsync();
        }

        /// <summary>
        /// Network and parse errors are swallowed, so a failed request leaves every list and the
        /// cache file unchanged.
        /// </summary>
        internal static async Task RequestPromos()
        {
            try
            {
                StringBuilder request = new StringBuilder(WombatLib.PROMO_REQUEST_URL);
                request.Append("?");
                request.Append("session=");
                request.Append(WebUtility.UrlEncode(WombatLib.GetSessionId().ToString(CultureInfo.InvariantCulture)));
                request.Append("&appkey=");
                request.Append(WebUtility.UrlEncode(WombatLib.GetApplicationKey()));
                request.Append("&nonce=");
                request.Append(rand.Next(1000000)); // Make sure it's not cached

                // The response is line-based: a line containing ",id:" starts a new PromoResult,
                // and the following field lines fill it in. A line ending in ":done" keeps it only
                // when marketId is set.
                HttpWebRequest webreq = WebRequest.Create(request.ToString()) as HttpWebRequest;
                WombatLib.SetRequestHeaders(webreq.Headers);

                using (WebResponse response = await webreq.GetResponseAsync())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        // All promo objects in this request have this timestamp
                        var now = DateTime.UtcNow;

                        List<PromoResult> results = new List<PromoResult>();
                        PromoResult result = null;

                        string line;
                        // Each value is everything after the first colon, so a clickUrl value
                        // keeps its own colons. ",portrait:" does not match ",portraitButtonData:"
                        // lines because the colon must follow the key directly.
                        while ((line = stream.ReadLine()) != null)
                        {
                            if (line.StartsWith("result:"))
                            {
                                string resultString = line.Substring(line.IndexOf(":") + 1);
                            }
                            else if (line.Contains(",id:"))
                            {
                                result = new PromoResult();
                                // A field line that comes before any id line, or a bad number or
                                // base64 value, throws; the outer catch then drops the whole
                                // response, because results are only queued after the loop.
                                result.id = long.Parse(line.Substring(line.IndexOf(":") + 1));
                                result._retrievedTime = now;
                            }
                            else if (line.Contains(",clickUrl:"))
                            {
                                result.clickUrl = line.Substring(line.IndexOf(":") + 1);
                            }
                            else if (line.Contains(",marketId:"))
                            {
                                result.marketId = line.Substring(line.IndexOf(":") + 1);
                            }
                            else if (line.Contains(",gridButton:"))
                            {
                                result.gridButton = line.Substring(line.IndexOf(":") + 1);
                            }
                            else if (line.Contains(",portrait:"))
                            {
                                result.portrait = line.Substring(line.IndexOf(":") + 1);
                            }
                            else if (line.Contains(",landscape:"))
                            {
                                result.landscape = line.Substring(line.IndexOf(":") + 1);
                            }
                            else if (line.Contains(",priority:"))
                            {
                                result.priority = int.Parse(line.Substring(line.IndexOf(":") + 1));
                            }
                            else if (line.Contains(",portraitButtonData:"))
                            {
                                string buttonJsonText = line.Substring(line.IndexOf(":") + 1);
                                // Button data arrives as base64 of UTF-8 JSON.
                                byte[] buttonBytes = Convert.FromBase64String(buttonJsonText);
                                string buttonJsonDecoded = System.Text.Encoding.UTF8.GetString(buttonBytes, 0, buttonBytes.Length);
                                result.portraitButtonData = JsonValue.Parse(buttonJsonDecoded);
                            }
                            else if (line.Contains(",landscapeButtonData:"))
                            {
                                string buttonJsonText = line.Substring(line.IndexOf(":") + 1);
                                byte[] buttonBytes = Convert.FromBase64String(buttonJsonText);
                                string buttonJsonDecoded = System.Text.Encoding.UTF8.GetString(buttonBytes, 0, buttonBytes.Length);
                                result.landscapeButtonData = JsonValue.Parse(buttonJsonDecoded);
                            }
                            else if (line.EndsWith(":done"))
                            {
                                if (result.marketId != null)
                                {
                                    results.Add(result);
                                }
                                result = null;
                            }
                        }

                        // New entries are queued behind any leftover pending ones and go through
                        // the same image check before they can be shown.
                        lock (promoLock)
                        {
                            pendingPromos.AddRange(results);
                        }

                        await ProcessPendingPromosAsync(true);
                        // Saved after processing, so the cache file holds the updated ready list.
                        await SavePromoCacheAsync();
                    }
                }
            }
            catch (WebException e)
            {}
            catch(Exception e)
            {}
        }

        /// <summary>
        /// A missing or unreadable cache file throws and is swallowed, leaving the lists as they
        /// were. ProcessPendingPromosAsync runs with downloading off, so only promos whose image
        /// files already exist become ready.
        /// </summary>
        static async Task LoadPromoCacheAsync()
        {
            try
            {
                var jsonString = await WombatFilePlatformHelpers.ReadFile(PROMOS_CACHE_DATAFILE);

                JsonObject jsonRoot = JsonHelpers.ParseToObject(jsonString);
                JsonArray jsonPromoArray = JsonHelpers.ReadArray(jsonRoot, "readyPromos");

                var promos = new List<PromoResult>();
                List<PromoResult> pendingDelete = new List<PromoResult>();

                foreach (JsonValue value in jsonPromoArray)
                {
                    promos.Add(PromoResult.FromJsonValue(JsonHelpers.ReadObjectFromValue(value)));
                }

                promos.Sort(delegate (PromoResult a, PromoResult b)
                {
                    return a.priority.CompareTo(b.priority);
                });

                // This sort is applied last, so the list ends newest first by _retrievedTime;
                // promos from one request share a timestamp.
                promos.Sort(delegate (PromoResult a, PromoResult b)
                {
                    return -a._retrievedTime.CompareTo(b._retrievedTime);
                });

                // For example, 8 cached promos leave the 5 newest, and the 3 oldest are marked for
                // image deletion.
                while (promos.Count > CACHE_PROMO_COUNT)
                {
                    pendingDelete.Add(promos[promos.Count - 1]);
                    promos.RemoveAt(promos.Count - 1);
                }

                lock (promoLock)
                {
                    pendingPromos.AddRange(promos); // defer adding to ready promo list
                    // The deletion itself waits for the next download pass, where a promo that
                    // comes back from the server is taken off this list first.
                    deleteablePromos.AddRange(pendingDelete);
                }

                if (WombatLib.IsDebugModeEnabled)
                {
                }

                //Only delete and resave the cache when requesting this game's promos
                await ProcessPendingPromosAsync(false); // seek invalid promos. Important for debug mode

            }
            catch(Exception e)
            {
                if(WombatLib.IsDebugModeEnabled)
                {

                }
            }
        }

        /// <summary>
        /// readyPromos is copied into the JSON under the lock and the file is written outside it. A
        /// GetSessionId failure is not caught here and reaches the caller.
        /// </summary>
        static async Task SavePromoCacheAsync()
        {
            JsonObject obj = new JsonObject();
            JsonArray promoArray = new JsonArray();

            lock (promoLock)
            {
                foreach (var result in readyPromos)
                {
                    promoArray.Add(result.GetAsJson());
                }
            }

            obj.Add("readyPromos", promoArray);
            JsonHelpers.AddNullableStringToJsonObject(obj, "lastSessionId", WombatLib.GetSessionId().ToString());

            try
            {
                var jsonRawString = obj.ToString();
                var jsonUtf8Bytes = Encoding.UTF8.GetBytes(jsonRawString);
                await WombatFilePlatformHelpers.WriteContentsToFile(PROMOS_CACHE_DATAFILE, jsonUtf8Bytes);
            }

            catch(Exception e)
            {
                if(WombatLib.IsDebugModeEnabled)
                {

                }
            }

        }

        /// <summary>
        /// Deletes the landscape, portrait and grid files in turn on a pool thread;
        /// UnCachePromoImageAsync catches its own errors, so one failed delete does not stop the
        /// others.
        /// </summary>
        static async Task UnCachePromoImagesAsync(PromoResult promo)
        {
            await Task.Run(async () =>
            {
                await UnCachePromoImageAsync(promo.landscape);
                await UnCachePromoImageAsync(promo.portrait);
                await UnCachePromoImageAsync(promo.gridButton);
            });
        }

        /// <summary>
        /// Takes pending promos one at a time, oldest first, until the list is empty. The grid
        /// image is always required, and portrait or landscape only when the game supports that
        /// mode; a promo missing any required image has its files deleted and is dropped. Success
        /// replaces any ready entry with the same id.
        /// </summary>
        static async Task ProcessPendingPromosAsync(bool downloadImages)
        {
            while (true)
            {
                bool replaceExistingPromo = false;
                PromoResult pendingPromo;
                lock (promoLock)
                {
                    if (pendingPromos.Count == 0)
                    {
                        break; // Finished processing all
                    }
                    pendingPromo = pendingPromos[0];
                    pendingPromos.RemoveAt(0);

                    foreach (var readyPromo in readyPromos)
                    {
                        if (pendingPromo.id == readyPromo.id)
                        {
                            // Only noted here; the old ready entry is removed after the new one's
                            // images succeed, so it stays in place if they fail.
                            replaceExistingPromo = true;
                            break;
                        }
                    }

                    // Remove from pending delete so we don't accidentally remove
                    // a promo that we just re-added
                    for (var i = 0; i < deleteablePromos.Count; i++)
                    {
                        if (deleteablePromos[i].id == pendingPromo.id)
                        {
                            deleteablePromos.RemoveAt(i);
                            i--;
                        }
                    }
                }

                // With downloadImages false, only an image file already on disk counts as cached.
                var gridImageCached = await CachePromoImageAsync(pendingPromo, ImageType.Grid, downloadImages);

                if (!gridImageCached)
                {
                    await UnCachePromoImagesAsync(pendingPromo);
                    continue;
                }

                if (WombatLib.DoesGameSupportPortraitMode)
                {
                    var portraitImageCached = await CachePromoImageAsync(pendingPromo, ImageType.Portrait, downloadImages);
                    if (!portraitImageCached)
                    {
                        await UnCachePromoImagesAsync(pendingPromo);
                        continue;
                    }
                }
                if (WombatLib.DoesGameSupportLandscapeMode)
                {
                    var landscapeImageCached = await CachePromoImageAsync(pendingPromo, ImageType.Landscape, downloadImages);
                    if (!landscapeImageCached)
                    {
                        await UnCachePromoImagesAsync(pendingPromo);
                        continue;
                    }
                }

                lock (promoLock)
                {
                    // Make sure we don't duplicate existing results
                    if (replaceExistingPromo)
                    {
                        for (var i = 0; i < readyPromos.Count; i++)
                        {
                            if (readyPromos[i].id == pendingPromo.id)
                            {
                                readyPromos.RemoveAt(i);
                            }
                        }
                    }
                    bool inserted = false;
                    // The promo goes before the first entry with a strictly larger priority, so
                    // ties keep arrival order; ready priorities [1,3,3,5] and a new 3 give
                    // [1,3,3,3,5].
                    for (var j = 0; j < readyPromos.Count; j++)
                    {
                        if (pendingPromo.priority < readyPromos[j].priority)
                        {
                            readyPromos.Insert(j, pendingPromo);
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

            // Already checked and cached validity of promos with pending ready promos
            // The ready promos that are left cached need to be checked for invalidation
            // The ones with no match are due for deletion
            // Some may have been resetup. See above logic for deleteable removal
            if (downloadImages)
            {
                // Skipped while loading the cache, so promos trimmed at load keep their files
                // until the next RequestPromos.
                while (true)
                {
                    PromoResult promoToRemove = null;
                    lock (promoLock)
                    {
                        if (deleteablePromos.Count == 0)
                        {
                            break;
                        }
                        promoToRemove = deleteablePromos[0];
                        deleteablePromos.RemoveAt(0);
                    }

                    await UnCachePromoImagesAsync(promoToRemove);
                }
            }
        }



        enum ImageType
        {
            Grid,
            Landscape,
            Portrait
        }

        /// <summary>
        /// Returns true when the image file exists or was downloaded. The Uri constructor throws
        /// for a null or malformed URL, which gives false.
        /// </summary>
        static async Task<bool> CachePromoImageAsync(PromoResult promo, ImageType imageType, bool downloadImage)
        {
            string urlString = null;
            switch (imageType)
            {
                case ImageType.Grid:
                    urlString = promo.gridButton;
                    break;
                case ImageType.Landscape:
                    urlString = promo.landscape;
                    break;
                case ImageType.Portrait:
                    urlString = promo.portrait;
                    break;
                default:
                    {
                        if (WombatLib.IsDebugModeEnabled)
                        {
                            throw new WombatException("default case: WombatPromoLib::CachePromoImage 1");
                        }
                        break;
                    }

            }

            bool result = false;
            try
            {
                var uri = new Uri(urlString);

                var imageFileJava = await GetPromoImageFileAsync(urlString);
                // An existing file is accepted as it is, whether or not downloading is allowed.
                if (imageFileJava != null)
                {
                    result = true; // got stub file..
                }
                else if (downloadImage)
                {
                    HttpWebRequest webreq = WebRequest.Create(uri) as HttpWebRequest;
                    WombatLib.SetRequestHeaders(webreq.Headers);

                    using (WebResponse response = await webreq.GetResponseAsync())
                    {
                        // save it to a file incrementally so memory usage is low
                        await WombatFilePlatformHelpers.WriteWebResponseContentToFile(
                            GetPromoImageFileName(urlString), response);
                    }
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch(Exception e)
            {
                if(WombatLib.IsDebugModeEnabled)
                {

                }
                result = false;
            }
            // Loads the bytes into the promo. A failed read leaves the byte field as it was and
            // still returns true.
            if (result)
            {
                await loadImageFromCacheAndSetImageBytesToPromoAsync(promo, imageType, urlString);
            }

            return result;
        }

        static async Task loadImageFromCacheAndSetImageBytesToPromoAsync(PromoResult promo,
                                                                               ImageType imageType,
                                                                               string imageUrl)
        {
            try
            {
                byte[] bytes = await WombatFilePlatformHelpers.ReadFileAsBytes(GetPromoImageFileName(imageUrl));

                switch (imageType)
                {
                    case ImageType.Grid:
                        promo.gridImageBytes = bytes;
                        break;
                    case ImageType.Landscape:
                        promo.landscapeImageBytes = bytes;
                        break;
                    case ImageType.Portrait:
                        promo.portraitImageBytes = bytes;
                        break;
                    default:
                        {
                            if (WombatLib.IsDebugModeEnabled)
                            {
                                throw new WombatException("default case: WombatPromoLib::loadImageFromCacheAndSetImageBytesToPromo");
                            }
                            break;
                        }
                }
            }
            catch(Exception e)
            {
                if(WombatLib.IsDebugModeEnabled)
                {

                }
            }
        }

        /// <summary>
        /// Returns false on any exception, including a failure to resolve the file.
        /// </summary>
        static async Task<bool> UnCachePromoImageAsync(string urlString)
        {
            try
            {
                var imageFile = await GetPromoImageFileAsync(urlString);
                return await WombatFilePlatformHelpers.DeleteFileIfExists(imageFile);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The file name is only the URL's last path segment; for example a path ending in
        /// "/promos/grid.png" maps to "grid.png", so two URLs ending in the same segment share one
        /// file.
        /// </summary>
        internal static string GetPromoImageFileName(string urlString)
        {
            var uri = new Uri(urlString);
            return uri.Segments[uri.Segments.Length - 1];
        }

        /// <summary>
        /// The cache file of an image, whether it is there yet or not.
        /// </summary>
        internal static Java.IO.File GetPromoImageFile(string urlString)
        {
            return WombatFilePlatformHelpers.GetAndroidFile(GetPromoImageFileName(urlString));
        }

        /// <summary>
        /// Null means the file does not exist or its name could not be worked out.
        /// </summary>
        internal static async Task<Java.IO.File> GetPromoImageFileAsync(string urlString)
        {
            try
            {
                var fileName = GetPromoImageFileName(urlString);
                return await WombatFilePlatformHelpers.GetAndroidFileOrNullIfNotExisting(fileName);
            }
            catch(Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new list, in readyPromos order, holding only promos valid for the game's
        /// current orientations; the PromoResult objects themselves are shared with readyPromos.
        /// </summary>
        public static List<PromoResult> GetReadyPromoResults()
        {
            lock (promoLock)
            {
                List<PromoResult> valid = new List<PromoResult>();

                foreach (var value in readyPromos)
                {
                    if (value.IsValidToShow(WombatLib.DoesGameSupportLandscapeMode, WombatLib.DoesGameSupportPortraitMode))
                    {
                        valid.Add(value);
                    }
                }

                return valid;
            }
        }

        public static PromoResult GetTopPromoResult()
        {
            // Asserts that setup finished, then reuses the cached pick: a new pick is served on
            // the call that makes it and on the next 5 calls, and the 7th call picks again. A null
            // pick is not reused.
            WombatLib.AssertThatWombatWasFullySetup();
            //We want to show the same promo this session
            if (cachedTopPromo != null && cachedTopPromoHits < CACHE_PROMO_COUNT)
            {
                cachedTopPromoHits++;
                return cachedTopPromo;
            }

            cachedTopPromoHits = 0;
            cachedTopPromo = GenerateTopPromoResult();
            return cachedTopPromo;
        }

        // Part of API
        public static void DoPromoClick(PromoResult promo)
        {
            // The click is logged first, then the store is opened for the promo's marketId.
            LogPromoClick(promo);
            WombatLib.DetectAndLaunchStore(promo.marketId);
        }

        public static void RedirectToLorvivioHomepage()
        {
            var clientUriString = "http://www.studio.example";
            // Opens a fixed web address through an ActionView intent started from
            // WombatLib.AppActivity.
            Android.Net.Uri clientUri = Android.Net.Uri.Parse(clientUriString);
            var intent = new Intent(Intent.ActionView, clientUri);
            WombatLib.AppActivity.StartActivity(intent);
        }

        // Part of API
        public static void InvalidatePromo(PromoResult result)
        {
            // Only the image files are deleted; the promo stays in readyPromos.
            if (result != null)
            {
                Task.Run(async () =>
               {
                   await UnCachePromoImagesAsync(result);
               });
            }
        }

        /// <summary>
        /// Picks a valid promo at random with 100 of every 100+n slots split by weight
        /// exp(-priority/10), and one extra slot per promo taken uniformly. For priorities 0 and 10
        /// the weights are 1 and 0.368 (total 1.368): targets 0–72 give the first promo, 73–99 give
        /// the second, and 100 and 101 give one each.
        /// </summary>
        static PromoResult GenerateTopPromoResult()
        {
            var valid = GetReadyPromoResults();

            if (valid.Count == 0)
            {
                return null;
            }

            double totalExp = 0;
            foreach (var promo in valid)
            {
                totalExp += Math.Exp(((double)-promo.priority) / 10);
            }
            var targetTotal = 100 + valid.Count;
            var target = rand.Next(targetTotal);

            if (target >= 100)
            {
                return valid[target - 100];
            }

            foreach (var promo in valid)
            {
                // Each promo's share is rounded to whole slots, so shares may not add up to
                // exactly 100.
                target -= (int)Math.Round(Math.Exp(((double)-promo.priority) / 10) / totalExp * 100);
                if (target < 0)
                {
                    return promo;
                }
            }
            // Reached when rounding leaves slots unclaimed; those go to the last entry, the
            // highest priority value.
            return valid[valid.Count - 1];
        }

        // Part of API
        public static void LogPromoView(PromoResult promo)
        {
            if (WombatLib.IsDebugModeEnabled)
            {
                WombatLib.AssertThatWombatWasFullySetup();
                WombatLib.AssertThatOnActivatedWasCalled();
            }
            // _sentViewLog allows one view log per PromoResult object. It is set as soon as the
            // request is started, and also when LogPromoActionAsync returns early for an invalid
            // session id.
            if (promo != null && promo._sentViewLog == false)
            {
                LogPromoActionAsync(promo, "view");
                promo._sentViewLog = true;
            }
        }

        internal static void LogPromoClick(PromoResult promo)
        {
            if (WombatLib.IsDebugModeEnabled)
            {
                WombatLib.AssertThatWombatWasFullySetup();
                WombatLib.AssertThatOnActivatedWasCalled();
            }
            // The same once-per-object rule, using _sentClickLog.
            if (promo != null && promo._sentClickLog == false)
            {
                LogPromoActionAsync(promo, "click");
                promo._sentClickLog = true;
            }
        }

        private static void LogPromoActionAsync(PromoResult promo, string action)
        {
            LogPlatform("LogPromoActionAsync: " + action);
            // With no valid session id nothing is sent, and the caller still marks the action as
            // logged.
            if (!WombatLib.IsValidSessionId)
            {
                LogPlatform("LogPromoActionAsync: Invalid session id, will not log");
                return;
            }
            // Runs on the thread pool; failures are swallowed and only a response line containing
            // "error" in any letter case reaches the user, as a popup message.
            var task = new Task(async () =>
            {
                try
                {
                    StringBuilder request = new StringBuilder(WombatLib.PROMO_LOG_URL);
                    request.Append("?");
                    request.Append("session=");
                    request.Append(WebUtility.UrlEncode(WombatLib.GetSessionId().ToString(CultureInfo.InvariantCulture)));
                    request.Append("&promo=");
                    request.Append(WebUtility.UrlEncode(promo.id.ToString()));
                    request.Append("&action=");
                    request.Append(WebUtility.UrlEncode(action));
                    request.Append("&nonce=");
                    request.Append(rand.Next(1000000)); // Make sure it's not cached

                    HttpWebRequest webreq = WebRequest.Create(request.ToString()) as HttpWebRequest;
                    WombatLib.SetRequestHeaders(webreq.Headers);
                    using (WebResponse response = await webreq.GetResponseAsync())
                    {
                        using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                        {
                            string line;
                            while ((line = stream.ReadLine()) != null)
                            {
                                if (line != null && line.ToLower().Contains("error"))
                                {
                                    WombatLib.ShowPlatformPopupMessage("Promo click failed: " + line);
                                }
                            }
                        }
                    }
                }
                catch (WebException e)
                {}
                catch(Exception e)
                {}
            });
            task.Start();
        }

        static void LogPlatform(string message)
        {
            // Writes verbose entries under the "wombat_popups" log tag.
            Android.Util.Log.Verbose("wombat_popups", message);
        }

    }
}
