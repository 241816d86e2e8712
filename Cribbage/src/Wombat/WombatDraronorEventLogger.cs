/*
 * Builds the event-log URL from the session, application key, user ID and tag, each URL-encoded,
 * then posts the message as UTF-8 text and reads the whole answer on the calling thread. A refusal
 * answer or any exception goes only to LogPlatform, so callers never see a failure.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Wombat;

namespace Draronor
{
    /// <summary>
    /// Sends an event report (such as an exception report) to the cross-promo server and waits for
    /// the answer. A failure is only logged.
    /// </summary>
    public static class WombatDraronorEventLogger
    {
        public static void LogBlocking(string tag, string msg)
        {
            try
            {
                StringBuilder url = new StringBuilder(WombatLib.EVENT_LOG_URL);
                url.Append("?session="); url.Append(WebUtility.UrlEncode(WombatLib.GetSessionId().ToString(CultureInfo.InvariantCulture)));
                // A null application key or user ID is sent as an empty value.
                url.Append("&appkey="); url.Append(WebUtility.UrlEncode(WombatLib.GetApplicationKey() ?? ""));
                url.Append("&user="); url.Append(WebUtility.UrlEncode(WombatLib.GetUserID_ValidOnlyAfterSessionStart() ?? ""));
                url.Append("&tag="); url.Append(WebUtility.UrlEncode(tag));

                HttpWebRequest request = WebRequest.Create(url.ToString()) as HttpWebRequest;
                WombatLib.SetRequestHeaders(request.Headers);
                request.Method = "POST";
                request.ContentType = "text/plain; charset=utf-8";
                // A null message posts an empty body.
                byte[] body = Encoding.UTF8.GetBytes(msg ?? "");
                // The request stream must be closed before GetResponse is called to wait for the
                // answer.
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string answer = reader.ReadToEnd();
                    // Only an answer beginning with error: counts as refused, and any other text
                    // is ignored.
                    if (answer.StartsWith("error:"))
                    {
                        WombatLib.LogPlatform("Event report refused: " + answer);
                    }
                }
            }
            catch (Exception e)
            {
                // Also catches an HTTP error status, which GetResponse throws as a WebException.
                WombatLib.LogPlatform("Event report failed: " + e.Message);
            }
        }
    }
}
