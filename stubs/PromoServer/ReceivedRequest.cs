// Part of the cross-promo server replacement: one request as the server received it.
using System.Collections.Generic;

namespace PromoServer
{
    public sealed class ReceivedRequest
    {
        public ReceivedRequest(string path, IReadOnlyDictionary<string, string> query, string body)
        {
            Path = path;
            Query = query;
            Body = body;
        }

        public string Path { get; private set; }

        public IReadOnlyDictionary<string, string> Query { get; private set; }

        public string Body { get; private set; }

        public string this[string name]
        {
            get { return Query.TryGetValue(name, out string value) ? value : null; }
        }
    }
}
