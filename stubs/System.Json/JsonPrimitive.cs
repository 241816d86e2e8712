// Replacement of System.Json's JsonPrimitive: a string, number or boolean.
using System.Text.Json;

namespace System.Json
{
    public class JsonPrimitive : JsonValue
    {
        internal JsonPrimitive(object value)
        {
            Value = value;
        }

        internal object Value { get; private set; }

        internal override void WriteTo(Utf8JsonWriter writer)
        {
            if (Value is string s)
            {
                writer.WriteStringValue(s);
            }
            else if (Value is bool b)
            {
                writer.WriteBooleanValue(b);
            }
            else if (Value is long l)
            {
                writer.WriteNumberValue(l);
            }
            else
            {
                writer.WriteNumberValue((double)Value);
            }
        }
    }
}
