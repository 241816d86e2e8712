/*
 * Fetches, caches and reports promotional popups for the game on Android. The class keeps one
 * cached popup and a list of up to 30 popup ids already served, and stores both as JSON in a local
 * data file. RequestPopupIfRequired reloads that file; if the cached popup is no longer valid, it
 * asks the server for a new one, saves it, downloads its image by URL and reloads the cache. The
 * game then reads the popup through CheckIfPopupShouldBeShown, and reports views and clicks
 * through MarkThatPopupHasBeenShown and DoPopupClick, which send fire-and-forget GET requests.
 * Network and file failures are swallowed and only written to the Android log.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Json;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;

namespace Wombat
{

    /// <summary>
    /// All state is static and shared by every caller. The cached popup, the used-id list and the
    /// initialized flag are written by the async load and request paths and read by the game
    /// thread, and only the id list is guarded by a lock.
    /// </summary>
    public static class WombatPopupLib
    {
        // -------------------------------------------------
        // Types
        // -------------------------------------------------

        public delegate void OnShowPopupDelegate(Wombat.PopupResult popup);

        // -------------------------------------------------
        // Constants
        // -------------------------------------------------

        private const int CACHE_MAX_NUM_USED_IDS_COUNT = 30;
        /// <summary>
        /// The file holds one JSON object with up to two keys, the cached popup and the used-id
        /// array named by the next two constants.
        /// </summary>
        private const string POPUPS_CACHE_DATAFILE = "popupscache.dat";
        private const string JSON_NAME_CACHED_USED_POPUP_IDS = "cachedAlreadyUsedPopups";
        private const string JSON_NAME_CACHED_POPUP = "cachedPopup";

        // -------------------------------------------------
        // Public Methods
        // -------------------------------------------------

        public static bool IsInitialized()
        {
            // Becomes true only after a cache file has been read and parsed without an exception,
            // or after a new popup has been fetched and stored.
            return _isInitialized;
        }

        /// <summary>
        /// Called by games to check if a popup should be shown for this session or not.
        /// Returns non-null if a popup should be shown.
        /// NOTE: Games must then call "MarkThatPopupHasBeenShown" to log the popup being shown to the user.
        /// </summary>
        public static PopupResult CheckIfPopupShouldBeShown(bool debugForceShow = false)
        {
            // Returns null early when popup ads are disabled, the session is not ready or no cache
            // has loaded yet, so no setup assertions run in those cases.
            if (!WombatLib.LoadPopupAds ||
                !WombatLib.IsSessionReady ||
                !WombatPopupLib.IsInitialized())
            {
                return null;
            }

            WombatLib.AssertThatWombatWasFullySetup();

            // Debug builds also assert that the activation callback ran before a popup is
            // requested.
            if (WombatLib.IsDebugModeEnabled)
            {
                WombatLib.AssertThatWombatWasFullySetup();
                WombatLib.AssertThatOnActivatedWasCalled();
            }

            PopupResult popup = GetReadyPopupIfAny();
            // debugForceShow skips only the show-validity check, not the null check. An expired
            // cached popup is therefore returned when forced, but nothing is returned when no
            // popup is cached.
            bool isPopupValid = (popup != null) && (debugForceShow || popup.IsStillValidToShowToUser());

            return (isPopupValid ? popup : null);
        }

        /// <summary>
        /// Sends a "view" log request and marks the popup as shown; a null popup is ignored.
        /// </summary>
        public static void MarkThatPopupHasBeenShown(PopupResult popup)
        {
            LogPopupView(popup);
        }

        public static void DoPopupClick(PopupResult popup)
        {
            // popup must be non-null here: LogPopupClick tolerates null, but the store launch
            // reads popup.marketId.
            LogPopupClick(popup);
            // The click is logged first, then the store for marketId is opened; the log request
            // does not block the launch.
            WombatLib.DetectAndLaunchStore(popup.marketId);
        }

        /// <summary>
        /// Deletes only the image file, in the background. The cached JSON and any imageBytes
        /// already loaded into this popup stay as they are.
        /// </summary>
        public static void InvalidatePopupImage(PopupResult popup)
        {
            if (popup != null && popup.imageKey != null)
            {
                DeletePopupImagesFromCache(popup.imageKey);
            }
        }


        // -------------------------------------------------
        // Internal Methods
        // -------------------------------------------------

        // fields
        private static PopupResult _cachedPopup = null;
        private static int _numSessions = 0;
        /// <summary>
        /// Ids of popups stored so far, oldest first and at most 30 long, sent to the server as the
        /// alreadyUsedPopups parameter. Access goes through _lockCachedAlreadyUsedPopups.
        /// </summary>
        private static List<long> _cachedAlreadyUsedPopups = new List<long>();
        private static object _lockCachedAlreadyUsedPopups = new object();
        private static bool _isInitialized = false;
        /// <summary>
        /// Shared source for the nonce query value of both request URLs.
        /// </summary>
        private static Random _rand = new Random();
        internal static OnShowPopupDelegate m_onShowPopup = null;

        /// <summary>
        /// Loads only the local cache file; no network request is made here.
        /// </summary>
        internal static async Task InitializeAsync()
        {
            await LoadPopupCacheAsync();
        }

        internal static bool GetIsFirstGameSession()
        {
            return (_numSessions == 0);
        }


        internal static void NewSessionStarted()
        {
        }


        /// <summary>
        /// When the reloaded cache still holds a valid popup, the method returns without any
        /// request. Otherwise it requests a replacement, and any parse or network error leaves the
        /// in-memory popup as it was.
        /// </summary>
        internal static async Task RequestPopupIfRequired()
        {
            bool isCacheStillValid = await IsCachedPopupStillValid();

            if (isCacheStillValid)
            {
                return;
            }
            else
            {
                // The outdated popup's image file is deleted before the replacement is requested.
                // _cachedPopup itself is only replaced once a new popup has been saved and
                // reloaded.
                if (_cachedPopup != null)
                {
                    DeletePopupImagesFromCache(_cachedPopup.imageKey);
                }
            }

            HttpWebRequest httpWReq = null;

            try
            {
                StringBuilder queryUrl = new StringBuilder(WombatLib.POPUP_REQUEST_URL);
                queryUrl.Append("?");
                // The resulting URL looks like
                // "?session=S&appkey=K&alreadyUsedPopups=12,34&nonce=58213". The id list is
                // appended without URL-encoding, and the nonce is a random value from 0 to 999999,
                // so each URL differs.
                queryUrl.Append("session="); queryUrl.Append(WebUtility.UrlEncode(WombatLib.GetSessionId().ToString(CultureInfo.InvariantCulture)));
                queryUrl.Append("&");
                queryUrl.Append("appkey="); queryUrl.Append(WebUtility.UrlEncode(WombatLib.GetApplicationKey()));
                queryUrl.Append("&");
                queryUrl.Append("alreadyUsedPopups="); lock (_lockCachedAlreadyUsedPopups) { queryUrl.Append(convertLongArrayToStringList(_cachedAlreadyUsedPopups)); }
                queryUrl.Append("&");
                queryUrl.Append("nonce="); queryUrl.Append(_rand.Next(1000000));               

                httpWReq = WebRequest.Create(queryUrl.ToString()) as HttpWebRequest;
                WombatLib.SetRequestHeaders(httpWReq.Headers);

                using (WebResponse response = await httpWReq.GetResponseAsync())
                using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                {
                    PopupResult finalPopup = null;

                    // parse popup
                    PopupResult tmpPopup = null;
                    string line = "";
                    while ((line = stream.ReadLine()) != null)
                    {
                        if (line.StartsWith("result:"))
                        {
                            // the result line carries no popup data
                        }
                        else if (line.Contains(",id:"))
                        {
                            tmpPopup = new PopupResult();
                            tmpPopup.id = long.Parse(line.Substring(line.IndexOf(":") + 1));
                        }
                        else if (line.Contains(",clickUrl:"))
                        {
                            tmpPopup.clickUrl = line.Substring(line.IndexOf(":") + 1);
                        }
                        else if (line.Contains(",marketId:"))
                        {
                            tmpPopup.marketId = line.Substring(line.IndexOf(":") + 1);
                        }
                        else if (line.Contains(",image:"))
                        {
                            tmpPopup.imageKey = line.Substring(line.IndexOf(":") + 1);
                        }
                        else if (line.Contains(",priority:"))
                        {
                            tmpPopup.priority = int.Parse(line.Substring(line.IndexOf(":") + 1));
                        }
                        else if (line.Contains(",dateStart:"))
                        {
                            tmpPopup.startDate = DateTime.Parse(line.Substring(line.IndexOf(":") + 1));
                        }
                        else if (line.Contains(",dateEnd:"))
                        {
                            tmpPopup.endDate = DateTime.Parse(line.Substring(line.IndexOf(":") + 1));
                        }
                        else if (line.Contains(",impressionCap:"))
                        {
                            tmpPopup.impressionCap = int.Parse(line.Substring(line.IndexOf(":") + 1));
                        }
                        else if (line.Contains(",yesButtonData:"))
                        {
                            // These four fields are Base64-encoded UTF-8 JSON, decoded and parsed
                            // into JsonValue objects.
                            string jsonb64 = line.Substring(line.IndexOf(":") + 1);
                            byte[] json = Convert.FromBase64String(jsonb64);
                            string jsonStr = UTF8Encoding.UTF8.GetString(json, 0, json.Length);
                            tmpPopup.yesButtonData = JsonValue.Parse(jsonStr);
                        }
                        else if (line.Contains(",noButtonData:"))
                        {
                            string jsonb64 = line.Substring(line.IndexOf(":") + 1);
                            byte[] json = Convert.FromBase64String(jsonb64);
                            string jsonStr = UTF8Encoding.UTF8.GetString(json, 0, json.Length);
                            tmpPopup.noButtonData = JsonValue.Parse(jsonStr);
                        }
                        else if (line.Contains(",titleTextData:"))
                        {
                            string jsonb64 = line.Substring(line.IndexOf(":") + 1);
                            byte[] json = Convert.FromBase64String(jsonb64);
                            string jsonStr = UTF8Encoding.UTF8.GetString(json, 0, json.Length);
                            tmpPopup.titleTextData = JsonValue.Parse(jsonStr);
                        }
                        else if (line.Contains(",subtitleTextData:"))
                        {
                            string jsonb64 = line.Substring(line.IndexOf(":") + 1);
                            byte[] json = Convert.FromBase64String(jsonb64);
                            string jsonStr = UTF8Encoding.UTF8.GetString(json, 0, json.Length);
                            tmpPopup.subtitleTextData = JsonValue.Parse(jsonStr);
                        }
                        else if (line.EndsWith(":done"))
                        {
                            // A ":done" line ends a popup. The popup is kept, and reading stops,
                            // only if it has a marketId. Otherwise it is dropped and the loop goes
                            // on to look for a later popup.
                            if (tmpPopup.marketId != null)
                            {
                                finalPopup = tmpPopup;
                                tmpPopup = null;
                                break;
                            }
                            else
                            {
                                finalPopup = null;
                                continue;
                            }
                        }
                    }

                    // check popup
                    if (finalPopup != null)
                    {
                        // The order matters. Saving records the id in the used list, the image
                        // download creates the file that the reload reads back, and the reload
                        // replaces _cachedPopup with the deserialized copy, whose imageBytes are
                        // then loaded.
                        await SavePopupCacheAsync(finalPopup);
                        await DownloadAndCachePopupImagesIfNeeded(finalPopup);
                        await LoadPopupCacheAsync();
                        _isInitialized = true;                        
                    }
                }
            }
            catch (WebException)
            {
            }
            catch (Exception)
            {
            }
        }

        internal static PopupResult GetReadyPopupIfAny()
        {
            return _cachedPopup;
        }

        /// <summary>
        /// A missing or unparsable file is caught and logged. The previous _cachedPopup, the id
        /// list and _isInitialized then stay unchanged, and a file without the popup key also
        /// leaves _cachedPopup unchanged.
        /// </summary>
        private static async Task LoadPopupCacheAsync()
        {
            LogPlatform("LoadPopupCacheAsync start");

            try
            {
                string fileContent = await WombatFilePlatformHelpers.ReadFile(POPUPS_CACHE_DATAFILE);
                JsonObject obj = JsonHelpers.ParseToObject(fileContent);
                PopupResult tmpPopup = null;

                if (obj.ContainsKey(JSON_NAME_CACHED_USED_POPUP_IDS))
                {
                    lock (_lockCachedAlreadyUsedPopups)
                    {
                        JsonArray popupids = JsonHelpers.ReadArray(obj, JSON_NAME_CACHED_USED_POPUP_IDS);
                        // The list from the file replaces the in-memory list entirely rather than
                        // being merged with it.
                        _cachedAlreadyUsedPopups.Clear();

                        foreach (JsonValue val in popupids)
                        {
                            _cachedAlreadyUsedPopups.Add(long.Parse(JsonHelpers.ReadStringFromValue(val)));
                        }
                    }
                }

                if (obj.ContainsKey(JSON_NAME_CACHED_POPUP))
                {
                    _cachedPopup = tmpPopup = PopupResult.FromJsonValue(JsonHelpers.ReadObjectFromJson(obj, JSON_NAME_CACHED_POPUP));
                }


                // A cached popup gets its image downloaded if it is missing, then its bytes read
                // into imageBytes.
                if (tmpPopup != null)
                {
                    await DownloadAndCachePopupImagesIfNeeded(tmpPopup);
                }

                _isInitialized = true;
            }
            catch (Exception)
            {
                LogPlatform("LoadPopupCacheAsync: no file most likely");
            }
        }
        /// <summary>
        /// Reloads the file first, so the check sees what is on disk. IsStillValidForCache is a
        /// separate test from the show-time check used in CheckIfPopupShouldBeShown. The Task.Run
        /// wrappers simply yield true or false.
        /// </summary>
        private static async Task<bool> IsCachedPopupStillValid()
        {
            await LoadPopupCacheAsync();

            if (_cachedPopup != null && _cachedPopup.IsStillValidForCache())
            {
                await DownloadAndCachePopupImagesIfNeeded(_cachedPopup);

                return await Task.Run(() => { return true; });
            }
            else
            {
                return await Task.Run(() => { return false; });
            }
        }
        /// <summary>
        /// The new id is added only if absent, then the oldest ids are trimmed. For example, 30
        /// stored ids plus a new one make 31, and index 0 is removed to leave 30. Ids are written
        /// as strings and parsed back with long.Parse on load. A write failure is only logged, and
        /// the in-memory list keeps the change.
        /// </summary>
        internal static async Task SavePopupCacheAsync(PopupResult popup)
        {
            JsonObject obj = new JsonObject();
            JsonArray alreadyUsedPopupsArray = new JsonArray();
            obj.Add(JSON_NAME_CACHED_POPUP, popup.GetAsJson());

            lock (_lockCachedAlreadyUsedPopups)
            {
                if (!_cachedAlreadyUsedPopups.Contains(popup.id))
                {
                    _cachedAlreadyUsedPopups.Add(popup.id);
                }

                while (_cachedAlreadyUsedPopups.Count > CACHE_MAX_NUM_USED_IDS_COUNT)
                {
                    _cachedAlreadyUsedPopups.RemoveAt(0);
                }

                foreach (long val in _cachedAlreadyUsedPopups)
                {
                    JsonHelpers.AddStringToArray(alreadyUsedPopupsArray, "" + val);
                }
            }

            obj.Add(JSON_NAME_CACHED_USED_POPUP_IDS, alreadyUsedPopupsArray);

            try
            {
                byte[] buf = UTF8Encoding.UTF8.GetBytes(obj.ToString());
                await WombatFilePlatformHelpers.WriteContentsToFile(POPUPS_CACHE_DATAFILE, buf);
            }
            catch (Exception)
            {
                LogPlatform("SavePopupCacheAsync exception");
            }
        }

        /// <summary>
        /// Fire-and-forget: the caller does not wait for the deletion, and UnCachePopupImage
        /// swallows its errors.
        /// </summary>
        private static void DeletePopupImagesFromCache(string imageKey)
        {
            Task.Run(async () => { await UnCachePopupImage(imageKey); });
        }

        /// <summary>
        /// Downloads the image if no file exists yet, then reads the file into imageBytes. If the
        /// read fails, imageBytes is set to null instead of throwing.
        /// </summary>
        private static async Task DownloadAndCachePopupImagesIfNeeded(PopupResult popup)
        {
            LogPlatform("DownloadAndCachePopupImagesIfNeeded start");

            if (popup != null)
            {
                await DownloadPopupImageAndCacheIt(popup.imageKey);

                try
                {
                    popup.imageBytes = await WombatFilePlatformHelpers.ReadFileAsBytes(GetPopupImageFileName(popup.imageKey));
                }
                catch (Exception)
                {
                    popup.imageBytes = null;

                    LogPlatform("DownloadAndCachePopupImagesIfNeeded exception");
                }

                LogPlatform("DownloadAndCachePopupImagesIfNeeded: " + (popup.imageBytes == null ? "null img bytes" : "ok"));
            }
            else
            {
                LogPlatform("DownloadAndCachePopupImagesIfNeeded: null popup");
            }
        }

        private static async Task DownloadPopupImageAndCacheIt(string urlString)
        {
            LogPlatform("DownloadPopupImageAndCacheIt start");

            try
            {
                Uri url = new Uri(urlString);

                var imgFile = await GetPopupImageFile(urlString);
                if (imgFile != null)
                {
                    // GOOD, Cached already and ready to use
                    return;
                }

                var httpWReq = WebRequest.Create(url) as HttpWebRequest;
                WombatLib.SetRequestHeaders(httpWReq.Headers);

                using (WebResponse response = await httpWReq.GetResponseAsync())
                {
                    await WombatFilePlatformHelpers.WriteWebResponseContentToFile(GetPopupImageFileName(urlString), response);
                }

                LogPlatform("DownloadPopupImageAndCacheIt done");
            }
            catch (Exception)
            {
                LogPlatform("DownloadPopupImageAndCacheIt failed");
            }
        }

        /// <summary>
        /// Any exception, including one from an invalid URL, is swallowed.
        /// </summary>
        private static async Task UnCachePopupImage(string urlString)
        {
            try
            {
                var imgFile = await GetPopupImageFile(urlString);
                await WombatFilePlatformHelpers.DeleteFileIfExists(imgFile);
            }
            catch
            {

            }
        }

        internal static string GetPopupImageFileName(string urlString)
        {
            Uri url = new Uri(urlString);

            return url.Segments[url.Segments.Length - 1];
        }

        /// <summary>
        /// Returns null both when the file does not exist and when the name cannot be derived from
        /// the URL.
        /// </summary>
        internal static async Task<Java.IO.File> GetPopupImageFile(string urlString)
        {
            LogPlatform("GetPopupImageFile start");

            try
            {
                string lastPart = GetPopupImageFileName(urlString);

                Java.IO.File imgFile = await WombatFilePlatformHelpers.GetAndroidFileOrNullIfNotExisting(lastPart);
                LogPlatform("GetPopupImageFile: " + ((imgFile != null) ? "file exists" : "file doesn't exist"));
                return imgFile;
            }
            catch (Exception)
            {
                LogPlatform("GetPopupImageFile: no image");
                return null;
            }
        }


        /// <summary>
        /// Called when the popup is being shown to the user.
        /// </summary>
        internal static void LogPopupView(Wombat.PopupResult popup)
        {
            LogPlatform("LogPopupView");

            if (WombatLib.IsDebugModeEnabled)
            {
                WombatLib.AssertThatWombatWasFullySetup();
                WombatLib.AssertThatOnActivatedWasCalled();
            }
            // LogPopupAction is async void, so it runs only until its first await. The popup is
            // then marked shown without waiting for the server reply.
            if (popup != null)
            {
                LogPopupAction(popup, "view");
                popup.MarkWasShownToUser();
            }
        }

        /// <summary>
        /// Called when a popup is being clicked by the user.
        /// </summary>
        internal static void LogPopupClick(Wombat.PopupResult popup)
        {
            LogPlatform("LogPopupClick");

            if (WombatLib.IsDebugModeEnabled)
            {
                WombatLib.AssertThatWombatWasFullySetup();
                WombatLib.AssertThatOnActivatedWasCalled();
            }
            if (popup != null)
            {
                LogPopupAction(popup, "click");
            }
        }

        /// <summary>
        /// async void: callers cannot await it or see its failures. With an invalid session id
        /// nothing is sent. Any response line containing "error", in any case, is shown to the user
        /// with the "Popup click failed" prefix, even for view actions.
        /// </summary>
        private static async void LogPopupAction(Wombat.PopupResult popup, string action)
        {
            LogPlatform("LogPopupAction: " + action);

            if (!WombatLib.IsValidSessionId)
            {
                LogPlatform("LogPopupAction: Invalid session id, will not log");
                return;
            }

            try
            {
                StringBuilder queryUrl = new StringBuilder(WombatLib.POPUP_LOG_URL);
                queryUrl.Append("?");
                queryUrl.Append("session="); queryUrl.Append(WebUtility.UrlEncode(WombatLib.GetSessionId().ToString(CultureInfo.InvariantCulture)));
                queryUrl.Append("&");
                queryUrl.Append("popup="); queryUrl.Append(WebUtility.UrlEncode(popup.id.ToString()));
                queryUrl.Append("&");
                queryUrl.Append("action="); queryUrl.Append(WebUtility.UrlEncode(action));
                queryUrl.Append("&");
                queryUrl.Append("nonce="); queryUrl.Append(_rand.Next(1000000));

                HttpWebRequest httpWReq = WebRequest.Create(queryUrl.ToString()) as HttpWebRequest;
                WombatLib.SetRequestHeaders(httpWReq.Headers);

                using (WebResponse response = await httpWReq.GetResponseAsync())
                {
                    using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                    {
                        string line = "";
                        while ((line = stream.ReadLine()) != null)
                        {
                            // Parse result
                            if (line != null && line.ToLower().Contains("error"))
                            {
                                WombatLib.ShowPlatformPopupMessage("Popup click failed: " + line);
                            }
                        }
                    }
                }

                LogPlatform("LogPopupAction finished url call: " + action);
            }
            catch (WebException)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Joins ids with commas and no trailing comma. For example, [12, 34, 56] gives "12,34,56",
        /// and an empty list gives an empty string.
        /// </summary>
        private static string convertLongArrayToStringList(List<long> ids)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ids.Count; ++i)
            {
                if (i + 1 < ids.Count)
                {
                    sb.Append(ids[i] + ",");
                }
                else
                {
                    sb.Append(ids[i]);
                }
            }
            return sb.ToString();
        }

        private static void LogPlatform(string message)
        {
            // Logs at verbose level under the "wombat_popups" tag.
            Android.Util.Log.Verbose("wombat_popups", message);
        }
    }
}
