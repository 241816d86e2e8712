// Replacement of System.Json's JsonObject: named JSON values in insertion order.
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace System.Json
{
    public class JsonObject : JsonValue, IEnumerable<KeyValuePair<string, JsonValue>>
    {
        /// <summary>
        /// Keys in the order they were first set; enumeration and WriteTo follow it. System.Json's
        /// JsonObject keeps its entries in a sorted dictionary and gives them back sorted by key.
        /// </summary>
        readonly List<string> keys = new List<string>();
        readonly Dictionary<string, JsonValue> values = new Dictionary<string, JsonValue>();

        public JsonObject(params KeyValuePair<string, JsonValue>[] items)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    Add(item.Key, item.Value);
                }
            }
        }

        public override JsonValue this[string key]
        {
            get { return values[key]; }
            set
            {
                if (!values.ContainsKey(key))
                {
                    keys.Add(key);
                }
                values[key] = value;
            }
        }

        public void Add(string key, JsonValue value)
        {
            if (values.ContainsKey(key))
            {
                throw new ArgumentException("An item with the same key has already been added: " + key);
            }
            this[key] = value;
        }

        public override bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        public IEnumerator<KeyValuePair<string, JsonValue>> GetEnumerator()
        {
            foreach (string key in keys)
            {
                yield return new KeyValuePair<string, JsonValue>(key, values[key]);
            }
        }

        internal override IEnumerator GetItems()
        {
            return GetEnumerator();
        }

        internal override void WriteTo(Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            foreach (string key in keys)
            {
                writer.WritePropertyName(key);
                WriteChild(writer, values[key]);
            }
            writer.WriteEndObject();
        }
    }
}
