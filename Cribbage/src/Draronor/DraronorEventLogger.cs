using System.Threading.Tasks;
using Wombat;

namespace Draronor
{
    /// <summary>
    /// Logs an event to the console and the log file; with sendToServer it also goes to the server's
    /// event log.
    /// </summary>
    public static class DraronorEventLogger
    {
        public static void LogAsync(string tag, string message, bool sendToServer)
        {
            Task.Run(() => LogBlocking(tag, message, sendToServer));
        }

        public static void LogBlocking(string tag, string message, bool sendToServer)
        {
            WombatFileLogger.LogToConsoleAndFileBlocking_UnsafeUseOnlyInDebug(tag, message);
            if (sendToServer)
            {
                WombatDraronorEventLogger.LogBlocking(tag, message);
            }
        }
    }
}
