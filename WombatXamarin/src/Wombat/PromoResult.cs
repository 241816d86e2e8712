/*
 * Holds one cross-promotion entry: its link, image names, market id and button data, plus image
 * bytes that are loaded later and flags for the logs already sent. GetAsJson and FromJsonValue
 * turn the descriptive fields into a JSON object and back, so promos can be cached and restored.
 * Image bytes and log flags are not part of that JSON. IsValidToShow decides whether a promo can
 * be shown from the images loaded so far, and CompareTo lets promos be sorted by priority.
 */
using System;
using System.Collections.Generic;
using System.Json;

namespace Wombat
{
    public class PromoResult : IComparable<PromoResult>
    {
        internal long id;
        internal int priority;
        internal string clickUrl;
        internal string gridButton;
        internal string portrait;
        internal string landscape;
        internal string marketId;
        internal JsonValue portraitButtonData;
        internal JsonValue landscapeButtonData;

        internal byte[] gridImageBytes;
        internal byte[] landscapeImageBytes;
        internal byte[] portraitImageBytes;

        /// <summary>
        /// GetAsJson stores this as UTC ticks and FromJsonValue restores it with DateTimeKind.Utc,
        /// so a local time written out comes back as the same instant, marked as UTC.
        /// </summary>
        internal DateTime _retrievedTime;
        internal bool _sentViewLog = false;
        internal bool _sentClickLog = false;

        internal JsonObject GetAsJson()
        {
            // Keys must match the ones FromJsonValue reads; the button data fields are stored
            // under the names portraitButtonHtml and landscapeButtonHtml.
            return new JsonObject( new [] {
							        new KeyValuePair<string, JsonValue>("id", id),
                                    new KeyValuePair<string, JsonValue>("priority",  priority),
                                    new KeyValuePair<string, JsonValue>("clickUrl",  clickUrl),
                                    new KeyValuePair<string, JsonValue>("gridButton",  gridButton),
                                    new KeyValuePair<string, JsonValue>("portrait",  portrait),
                                    new KeyValuePair<string, JsonValue>("landscape",  landscape),
                                    new KeyValuePair<string, JsonValue>("marketId",  marketId),
                                    new KeyValuePair<string, JsonValue>("portraitButtonHtml",  portraitButtonData),
                                    new KeyValuePair<string, JsonValue>("landscapeButtonHtml",  landscapeButtonData),
                                    new KeyValuePair<string, JsonValue>("_retrievedTime",  _retrievedTime.ToUniversalTime().Ticks),
						            });
        }

        internal static PromoResult FromJsonValue(JsonValue cacheItem)
        {
            // Fields that are not in the JSON keep their defaults, so a restored promo has null
            // image bytes and IsValidToShow returns false until the images are loaded again.
            return new PromoResult
            {
                id = cacheItem["id"],
                priority = cacheItem["priority"],
                clickUrl = cacheItem["clickUrl"],
                gridButton = cacheItem["gridButton"],
                portrait = cacheItem["portrait"],
                landscape = cacheItem["landscape"],
                marketId = cacheItem["marketId"],
                portraitButtonData = cacheItem["portraitButtonHtml"],
                landscapeButtonData = cacheItem["landscapeButtonHtml"],
                _retrievedTime = new DateTime(cacheItem["_retrievedTime"], DateTimeKind.Utc),
            };	
        }

        /// <summary>
        /// A promo can be shown once the images the game needs are loaded: the grid image always,
        /// and the landscape and portrait images for the orientations the game supports.
        /// </summary>
        internal bool IsValidToShow(bool supportsLandscape, bool supportsPortrait)
        {
            // Example: a landscape-only game that has grid and landscape bytes but no portrait
            // bytes gets true.
            return gridImageBytes != null &&
                (!supportsLandscape || landscapeImageBytes != null) &&
                (!supportsPortrait || portraitImageBytes != null);
        }

        public int CompareTo(PromoResult other)
        {
            // Orders by ascending priority value, so sorting puts the lowest priority number
            // first.
            return this.priority.CompareTo(other.priority);
        }
    }
}
