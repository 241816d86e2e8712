/*
 * Holds one popup from the server and converts it to and from the JsonObject stored in the popup
 * cache, with dates kept as tick counts. The validity checks use the local clock. The cache keeps
 * an entry until its end date. Showing it also needs the start date reached, the impression count
 * under the cap and no showing yet in this session. MarkWasShownToUser updates the count and the
 * session flag and blocks until the cache is saved.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Threading.Tasks;

namespace Wombat
{
    /// <summary>
    /// A popup ad from the server, with its image once downloaded. It is shown at most once a
    /// session, and at most impressionCap times in all; the count is kept in the popup cache.
    /// </summary>
    public class PopupResult
    {
        public long id;
        public string clickUrl;
        public string marketId;
        public string imageKey;
        public int priority;
        public int impressionCap;
        public DateTime startDate;
        public DateTime endDate;
        public JsonValue yesButtonData;
        public JsonValue noButtonData;
        public JsonValue titleTextData;
        public JsonValue subtitleTextData;
        /// <summary>
        /// GetAsJson does not write this field, so an entry read back from the cache has no image
        /// bytes.
        /// </summary>
        public byte[] imageBytes;
        public int timesShown;

        /// <summary>
        /// Lives only in this instance: GetAsJson does not write it, so an entry rebuilt by
        /// FromJsonValue starts as not shown this session.
        /// </summary>
        bool _wasShownThisSession;

        public JsonObject GetAsJson()
        {
            return new JsonObject(new[] {
                new KeyValuePair<string, JsonValue>("id", id),
                new KeyValuePair<string, JsonValue>("clickUrl", clickUrl),
                new KeyValuePair<string, JsonValue>("marketId", marketId),
                new KeyValuePair<string, JsonValue>("imageKey", imageKey),
                new KeyValuePair<string, JsonValue>("priority", priority),
                new KeyValuePair<string, JsonValue>("impressionCap", impressionCap),
                new KeyValuePair<string, JsonValue>("startDate", startDate.Ticks),
                new KeyValuePair<string, JsonValue>("endDate", endDate.Ticks),
                new KeyValuePair<string, JsonValue>("yesButtonData", yesButtonData),
                new KeyValuePair<string, JsonValue>("noButtonData", noButtonData),
                new KeyValuePair<string, JsonValue>("titleTextData", titleTextData),
                new KeyValuePair<string, JsonValue>("subtitleTextData", subtitleTextData),
                new KeyValuePair<string, JsonValue>("timesShown", timesShown),
            });
        }

        public static PopupResult FromJsonValue(JsonObject cacheItem)
        {
            // Relies on JsonValue's implicit conversions to each field's type and reads back the
            // keys that GetAsJson writes.
            return new PopupResult
            {
                id = cacheItem["id"],
                clickUrl = cacheItem["clickUrl"],
                marketId = cacheItem["marketId"],
                imageKey = cacheItem["imageKey"],
                priority = cacheItem["priority"],
                impressionCap = cacheItem["impressionCap"],
                startDate = new DateTime(cacheItem["startDate"]),
                endDate = new DateTime(cacheItem["endDate"]),
                yesButtonData = cacheItem["yesButtonData"],
                noButtonData = cacheItem["noButtonData"],
                titleTextData = cacheItem["titleTextData"],
                subtitleTextData = cacheItem["subtitleTextData"],
                timesShown = cacheItem["timesShown"],
            };
        }

        public bool IsStillValidForCache()
        {
            // Only the end date counts here, so a popup whose start date is still ahead stays
            // cached.
            return DateTime.Now <= endDate;
        }

        public bool IsStillValidToShowToUser()
        {
            DateTime now = DateTime.Now;
            // With impressionCap 3 and timesShown 3 this is false, and an impressionCap of 0 or
            // less never lets the popup show.
            return now >= startDate && now <= endDate && timesShown < impressionCap && !_wasShownThisSession;
        }

        /// <summary>
        /// Counts an impression and saves it, so the cap holds when the cache is read again.
        /// </summary>
        public void MarkWasShownToUser()
        {
            // Incremented before the save, so the saved entry already counts this impression.
            timesShown++;
            _wasShownThisSession = true;
            // Wait blocks the caller until the save ends, and an exception from the save comes out
            // of Wait wrapped in an AggregateException.
            Task.Run(() => WombatPopupLib.SavePopupCacheAsync(this)).Wait();
        }
    }
}
