// Replacement of the cross-promo server that the Wombat library calls: answers session, promo list,
// promo log, popup, popup log, house-ad, push token, push click and event-log requests in the
// library's line format ("key:value" per line), from a data folder (server.json and images/). It
// keeps every request it received, so a test can see what the library sent.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace PromoServer
{
    public sealed class CrossPromoServer : IDisposable
    {
        readonly string dataFolder;
        readonly Action<string> log;
        readonly JsonElement data;
        readonly object sync = new object();
        readonly List<ReceivedRequest> received = new List<ReceivedRequest>();
        readonly Dictionary<long, string> sessions = new Dictionary<long, string>();
        readonly Dictionary<string, string> pushTokens = new Dictionary<string, string>();
        long lastSessionId = 1000;
        HttpListener listener;

        /// <param name="dataFolder">The folder with server.json and images/; by default the data
        /// folder beside this program.</param>
        /// <param name="log">Receives one line per request, if given.</param>
        public CrossPromoServer(string dataFolder = null, Action<string> log = null)
        {
            this.dataFolder = dataFolder ?? Path.Combine(Path.GetDirectoryName(typeof(CrossPromoServer).Assembly.Location), "data");
            this.log = log;
            using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(Path.Combine(this.dataFolder, "server.json"))))
            {
                data = document.RootElement.Clone();
            }
        }

        public string BaseAddress { get; private set; }

        /// <summary>
        /// A port on this machine that nothing listens to now.
        /// </summary>
        public static int FindFreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Start(int port)
        {
            BaseAddress = "http://localhost:" + port.ToString(CultureInfo.InvariantCulture);
            listener = new HttpListener();
            listener.Prefixes.Add(BaseAddress + "/");
            listener.Start();
            Task.Run(Serve);
        }

        public void Stop()
        {
            listener?.Close();
            listener = null;
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// The requests received so far on the given path (e.g. "session"), oldest first.
        /// </summary>
        public IReadOnlyList<ReceivedRequest> Received(string path)
        {
            lock (sync)
            {
                return received.Where(r => r.Path == path).ToList();
            }
        }

        async Task Serve()
        {
            HttpListener current = listener;
            while (current != null && current.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await current.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath.Trim('/');
                var query = new Dictionary<string, string>();
                NameValueCollection pairs = context.Request.QueryString;
                foreach (string key in pairs.AllKeys.Where(k => k != null))
                {
                    query[key] = pairs[key];
                }
                string body = null;
                if (context.Request.HasEntityBody)
                {
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                }
                var request = new ReceivedRequest(path, query, body);
                log?.Invoke(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);

                byte[] image = path.StartsWith("images/") ? ReadImage(path.Substring("images/".Length)) : null;
                string answer = image == null ? Answer(request) : null;
                lock (sync)
                {
                    received.Add(request);
                }

                if (image != null)
                {
                    Send(context, 200, "image/png", image);
                }
                else if (answer != null)
                {
                    Send(context, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(answer));
                }
                else
                {
                    Send(context, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("error:not found\n"));
                }
            }
            catch (Exception e)
            {
                log?.Invoke("error: " + e.Message);
                try
                {
                    Send(context, 500, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("error:" + e.Message + "\n"));
                }
                catch (Exception)
                {
                }
            }
        }

        static void Send(HttpListenerContext context, int status, string contentType, byte[] content)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = content.Length;
            context.Response.OutputStream.Write(content, 0, content.Length);
            context.Response.Close();
        }

        byte[] ReadImage(string name)
        {
            string file = Path.Combine(dataFolder, "images", Path.GetFileName(name));
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        string Answer(ReceivedRequest request)
        {
            switch (request.Path)
            {
                case "session":
                    return StartSession(request);
                case "promo":
                    return ValidSession(request) ? Promos() : Error("invalid session");
                case "promolog":
                    return LogAction(request, "promos", "promo");
                case "popup":
                    return ValidSession(request) ? Popup(request["alreadyUsedPopups"]) : Error("invalid session");
                case "popuplog":
                    return LogAction(request, "popups", "popup");
                case "adrequest":
                    return ValidSession(request) ? HouseAd(request["type"]) : Error("invalid session");
                case "pushtoken":
                    return RegisterPushToken(request);
                case "pushclick":
                    return string.IsNullOrEmpty(request["promo"]) ? Error("missing promo") : "result:ok\n";
                case "eventlog":
                    return string.IsNullOrEmpty(request["tag"]) || string.IsNullOrEmpty(request.Body) ? Error("missing report") : "result:ok\n";
                case "click":
                    return "result:ok\n";
                default:
                    return null;
            }
        }

        static string Error(string message)
        {
            return "error:" + message + "\n";
        }

        string StartSession(ReceivedRequest request)
        {
            if (string.IsNullOrEmpty(request["appkey"]) || string.IsNullOrEmpty(request["user"]))
            {
                return Error("missing appkey or user");
            }
            long id;
            lock (sync)
            {
                id = ++lastSessionId;
                sessions[id] = request["appkey"];
            }
            var answer = new StringBuilder();
            answer.Append("session:").Append(id).Append('\n');
            if (data.TryGetProperty("mediation", out JsonElement mediation))
            {
                answer.Append("mediation:").Append(string.Join(",", mediation.EnumerateArray().Select(e => e.GetString()))).Append('\n');
            }
            if (!string.IsNullOrEmpty(request["exp"]))
            {
                answer.Append("exp:").Append(ChooseExperimentOptions(request["exp"], request["user"])).Append('\n');
            }
            return answer.ToString();
        }

        /// <summary>
        /// The request lists "expId_opt-opt-." per experiment; each user gets one of the options
        /// of each, always the same one, answered as "expId-optId.".
        /// </summary>
        static string ChooseExperimentOptions(string request, string user)
        {
            var answer = new StringBuilder();
            foreach (string experiment in request.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = experiment.Split('_');
                string[] options = parts.Length == 2 ? parts[1].Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                if (options.Length == 0)
                {
                    continue;
                }
                uint hash = 2166136261;
                foreach (char c in user + "/" + parts[0])
                {
                    hash = (hash ^ c) * 16777619;
                }
                answer.Append(parts[0]).Append('-').Append(options[hash % options.Length]).Append('.');
            }
            return answer.ToString();
        }

        bool ValidSession(ReceivedRequest request)
        {
            lock (sync)
            {
                return long.TryParse(request["session"], NumberStyles.Integer, CultureInfo.InvariantCulture, out long id) && sessions.ContainsKey(id);
            }
        }

        string Promos()
        {
            var answer = new StringBuilder("result:ok\n");
            int index = 0;
            foreach (JsonElement promo in data.GetProperty("promos").EnumerateArray())
            {
                string prefix = "promo" + index++;
                Line(answer, prefix, "id", promo.GetProperty("id").GetInt64().ToString(CultureInfo.InvariantCulture));
                Line(answer, prefix, "clickUrl", Text(promo, "clickUrl"));
                Line(answer, prefix, "marketId", Text(promo, "marketId"));
                Line(answer, prefix, "gridButton", ImageUrl(promo, "gridButton"));
                Line(answer, prefix, "portrait", ImageUrl(promo, "portrait"));
                Line(answer, prefix, "landscape", ImageUrl(promo, "landscape"));
                Line(answer, prefix, "priority", promo.GetProperty("priority").GetInt32().ToString(CultureInfo.InvariantCulture));
                Line(answer, prefix, "portraitButtonData", Base64Json(promo, "portraitButtonData"));
                Line(answer, prefix, "landscapeButtonData", Base64Json(promo, "landscapeButtonData"));
                answer.Append(prefix).Append(":done\n");
            }
            return answer.ToString();
        }

        /// <summary>
        /// The first popup of the data that the user has not had yet and whose dates hold now.
        /// </summary>
        string Popup(string alreadyUsed)
        {
            var used = new HashSet<string>((alreadyUsed ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            DateTime now = DateTime.Now;
            foreach (JsonElement popup in data.GetProperty("popups").EnumerateArray())
            {
                string id = popup.GetProperty("id").GetInt64().ToString(CultureInfo.InvariantCulture);
                DateTime start = DateTime.Parse(Text(popup, "dateStart"), CultureInfo.InvariantCulture);
                DateTime end = DateTime.Parse(Text(popup, "dateEnd"), CultureInfo.InvariantCulture);
                if (used.Contains(id) || now < start || now > end)
                {
                    continue;
                }
                var answer = new StringBuilder("result:ok\n");
                Line(answer, "popup0", "id", id);
                Line(answer, "popup0", "clickUrl", Text(popup, "clickUrl"));
                Line(answer, "popup0", "marketId", Text(popup, "marketId"));
                Line(answer, "popup0", "image", ImageUrl(popup, "image"));
                Line(answer, "popup0", "priority", popup.GetProperty("priority").GetInt32().ToString(CultureInfo.InvariantCulture));
                Line(answer, "popup0", "dateStart", Text(popup, "dateStart"));
                Line(answer, "popup0", "dateEnd", Text(popup, "dateEnd"));
                Line(answer, "popup0", "impressionCap", popup.GetProperty("impressionCap").GetInt32().ToString(CultureInfo.InvariantCulture));
                foreach (string field in new[] { "yesButtonData", "noButtonData", "titleTextData", "subtitleTextData" })
                {
                    Line(answer, "popup0", field, Base64Json(popup, field));
                }
                answer.Append("popup0:done\n");
                return answer.ToString();
            }
            return "result:none\n";
        }

        /// <summary>
        /// A house banner of the requested ad type, or "fall back to another network" without one.
        /// </summary>
        string HouseAd(string type)
        {
            foreach (JsonElement ad in data.GetProperty("ads").EnumerateArray())
            {
                if (ad.GetProperty("type").GetInt32().ToString(CultureInfo.InvariantCulture) == type)
                {
                    return "type:3\nurl:" + Text(ad, "url") + "\nimage:" + ImageUrl(ad, "image") + "\nmarketid:" + Text(ad, "marketId") + "\n";
                }
            }
            return "type:1\n";
        }

        string LogAction(ReceivedRequest request, string kind, string idName)
        {
            if (!ValidSession(request))
            {
                return Error("invalid session");
            }
            string action = request["action"];
            if (action != "view" && action != "click")
            {
                return Error("unknown action " + action);
            }
            bool known = data.GetProperty(kind).EnumerateArray()
                .Any(item => item.GetProperty("id").GetInt64().ToString(CultureInfo.InvariantCulture) == request[idName]);
            return known ? "result:ok\n" : Error("unknown " + idName + " " + request[idName]);
        }

        string RegisterPushToken(ReceivedRequest request)
        {
            if (string.IsNullOrEmpty(request["user"]) || string.IsNullOrEmpty(request["token"]))
            {
                return Error("missing user or token");
            }
            lock (sync)
            {
                pushTokens[request["user"]] = request["token"];
            }
            return "result:ok\n";
        }

        static void Line(StringBuilder answer, string prefix, string name, string value)
        {
            if (value != null)
            {
                answer.Append(prefix).Append(',').Append(name).Append(':').Append(value).Append('\n');
            }
        }

        string Text(JsonElement item, string name)
        {
            if (!item.TryGetProperty(name, out JsonElement value))
            {
                return null;
            }
            return value.GetString().Replace("{server}", BaseAddress);
        }

        string ImageUrl(JsonElement item, string name)
        {
            return BaseAddress + "/images/" + item.GetProperty(name).GetString();
        }

        static string Base64Json(JsonElement item, string name)
        {
            if (!item.TryGetProperty(name, out JsonElement value))
            {
                return null;
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value.GetRawText()));
        }
    }
}
