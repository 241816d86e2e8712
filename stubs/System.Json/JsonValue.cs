// Replacement of System.Json's JsonValue over System.Text.Json: parse, index, convert and write JSON.
// A JSON null is held as a C# null, as in System.Json.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace System.Json
{
    public abstract class JsonValue : IEnumerable
    {
        public virtual JsonValue this[string key]
        {
            get { throw new InvalidOperationException("This JsonValue is not an object"); }
            set { throw new InvalidOperationException("This JsonValue is not an object"); }
        }

        public virtual JsonValue this[int index]
        {
            get { throw new InvalidOperationException("This JsonValue is not an array"); }
            set { throw new InvalidOperationException("This JsonValue is not an array"); }
        }

        public virtual bool ContainsKey(string key)
        {
            throw new InvalidOperationException("This JsonValue is not an object");
        }

        public static JsonValue Parse(string jsonString)
        {
            if (jsonString == null)
            {
                throw new ArgumentNullException(nameof(jsonString));
            }
            using (JsonDocument document = JsonDocument.Parse(jsonString))
            {
                return FromElement(document.RootElement);
            }
        }

        static JsonValue FromElement(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var obj = new JsonObject();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        obj[property.Name] = FromElement(property.Value);
                    }
                    return obj;
                case JsonValueKind.Array:
                    var array = new JsonArray();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        array.Add(FromElement(item));
                    }
                    return array;
                case JsonValueKind.String:
                    return new JsonPrimitive(element.GetString());
                case JsonValueKind.Number:
                    if (element.TryGetInt64(out long l))
                    {
                        return new JsonPrimitive(l);
                    }
                    return new JsonPrimitive(element.GetDouble());
                case JsonValueKind.True:
                    return new JsonPrimitive(true);
                case JsonValueKind.False:
                    return new JsonPrimitive(false);
                default:
                    return null;
            }
        }

        public override string ToString()
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new Utf8JsonWriter(stream))
                {
                    Write(writer, this);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        static void Write(Utf8JsonWriter writer, JsonValue value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else
            {
                value.WriteTo(writer);
            }
        }

        internal abstract void WriteTo(Utf8JsonWriter writer);

        internal static void WriteChild(Utf8JsonWriter writer, JsonValue value)
        {
            Write(writer, value);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetItems();
        }

        internal virtual IEnumerator GetItems()
        {
            throw new InvalidOperationException("This JsonValue is not a collection");
        }

        object PrimitiveValue
        {
            get
            {
                var primitive = this as JsonPrimitive;
                if (primitive == null)
                {
                    throw new InvalidCastException("Not a JSON primitive: " + GetType().Name);
                }
                return primitive.Value;
            }
        }

        public static implicit operator JsonValue(string value)
        {
            return value == null ? null : new JsonPrimitive(value);
        }

        public static implicit operator JsonValue(long value)
        {
            return new JsonPrimitive(value);
        }

        public static implicit operator JsonValue(int value)
        {
            return new JsonPrimitive((long)value);
        }

        public static implicit operator JsonValue(double value)
        {
            return new JsonPrimitive(value);
        }

        public static implicit operator JsonValue(bool value)
        {
            return new JsonPrimitive(value);
        }

        public static implicit operator string(JsonValue value)
        {
            // Any primitive converts to text here; System.Json casts the value to string, so a
            // number or boolean throws InvalidCastException there.
            return value == null ? null : Convert.ToString(value.PrimitiveValue, CultureInfo.InvariantCulture);
        }

        public static implicit operator long(JsonValue value)
        {
            return Convert.ToInt64(NotNull(value).PrimitiveValue, CultureInfo.InvariantCulture);
        }

        public static implicit operator int(JsonValue value)
        {
            return Convert.ToInt32(NotNull(value).PrimitiveValue, CultureInfo.InvariantCulture);
        }

        public static implicit operator double(JsonValue value)
        {
            return Convert.ToDouble(NotNull(value).PrimitiveValue, CultureInfo.InvariantCulture);
        }

        public static implicit operator float(JsonValue value)
        {
            return Convert.ToSingle(NotNull(value).PrimitiveValue, CultureInfo.InvariantCulture);
        }

        public static implicit operator bool(JsonValue value)
        {
            return Convert.ToBoolean(NotNull(value).PrimitiveValue, CultureInfo.InvariantCulture);
        }

        static JsonValue NotNull(JsonValue value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            return value;
        }
    }
}
