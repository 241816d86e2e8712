using System.Json;

namespace Wombat
{
    /// <summary>
    /// Reads and writes the JSON of the caches and the server's button and text data.
    /// </summary>
    public static class JsonHelpers
    {
        public static JsonObject ParseToObject(string json)
        {
            return (JsonObject)JsonValue.Parse(json);
        }

        public static JsonArray ReadArray(JsonObject obj, string key)
        {
            return (JsonArray)obj[key];
        }

        public static string ReadStringFromValue(JsonValue value)
        {
            return (string)value;
        }

        public static JsonObject ReadObjectFromJson(JsonObject obj, string key)
        {
            return (JsonObject)obj[key];
        }

        public static JsonObject ReadObjectFromValue(this JsonValue value)
        {
            return (JsonObject)value;
        }

        /// <summary>
        /// Null when the key is missing or its value is null.
        /// </summary>
        public static string ReadNullableStringFromJsonObject(this JsonObject obj, string key)
        {
            return obj.ContainsKey(key) ? (string)obj[key] : null;
        }

        public static void AddStringToArray(JsonArray array, string value)
        {
            array.Add(value);
        }

        public static void AddNullableStringToJsonObject(JsonObject obj, string key, string value)
        {
            obj.Add(key, value);
        }
    }
}
