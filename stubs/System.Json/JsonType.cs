// Replacement of System.Json's JsonType: the kind of a JSON value.
namespace System.Json
{
    public enum JsonType
    {
        String,
        Number,
        Object,
        Array,
        Boolean
    }
}
