// Stand-in for Android's Bundle: a plain key/value store.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutLong(string key, long value)
        {
            values[key] = value;
        }

        public long GetLong(string key)
        {
            return values.TryGetValue(key, out var v) && v is long l ? l : 0;
        }
    }
}
