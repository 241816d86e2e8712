// Replacement of System.Json's JsonArray: an ordered list of JSON values.
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace System.Json
{
    public class JsonArray : JsonValue, IEnumerable<JsonValue>
    {
        readonly List<JsonValue> items = new List<JsonValue>();

        public JsonArray(params JsonValue[] items)
        {
            if (items != null)
            {
                this.items.AddRange(items);
            }
        }

        public override JsonValue this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public void Add(JsonValue item)
        {
            items.Add(item);
        }

        public IEnumerator<JsonValue> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        internal override IEnumerator GetItems()
        {
            return GetEnumerator();
        }

        internal override void WriteTo(Utf8JsonWriter writer)
        {
            writer.WriteStartArray();
            foreach (JsonValue item in items)
            {
                WriteChild(writer, item);
            }
            writer.WriteEndArray();
        }
    }
}
