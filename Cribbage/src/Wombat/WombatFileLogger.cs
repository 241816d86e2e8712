/*
 * Appends timestamped log lines to an app-private file and can also echo them to the platform log.
 * The async entry point only queues the blocking method on the thread pool, so lines from calls
 * made close together may reach the file in a different order. Each line opens the file in append
 * mode, writes, and closes it again. The text is UTF-16 from Encoding.Unicode.GetBytes, which
 * writes no byte-order mark. Any failure falls back to a platform log line carrying the tag and
 * message.
 */
using System;
using System.Linq;
using System.Text;
using Android.OS;
using Android.Util;
using Android.Content;
using Android.App;
using System.Threading.Tasks;
using System.IO;
using Stream = System.IO.Stream;
using Encoding = System.Text.Encoding;

namespace Wombat
{
    public static class WombatFileLogger
    {
        const string FileName = "WombatLog.txt";

        public static void LogToConsoleAndFileAsync(string tag, string message, bool logToConsole = true)
        {
            try
            {
                // The catch here only covers scheduling the task; failures inside it are handled
                // by the blocking method's own catch.
                Task.Run(() =>
                {
                    LogToConsoleAndFileBlocking_UnsafeUseOnlyInDebug(tag, message, logToConsole);
                });
            }
            catch
            {
                WombatLib.LogPlatform("WombatFileLogger exception LogToFileAsync: " + tag + " : " + message);
            }
        }

        // use only in debug
        public static void LogToConsoleAndFileBlocking_UnsafeUseOnlyInDebug(string tag, string message, bool logToConsole = true)
        {
            try
            {
                if (logToConsole)
                {
                    WombatLib.LogPlatform("[F]: " + tag + " : " + message);
                }

                // Local time, formatted with the current culture.
                var now = DateTime.Now.ToString();

                LogToFileAndroid_Blocking(now, tag, message);
            }
            catch
            {
                // Fallback output has no timestamp and no "[F]" prefix.
                WombatLib.LogPlatform("WombatFileLogger DoLog_WorkerThread: " + tag + " : " + message);
            }
        }

        static void LogToFileAndroid_Blocking(string dateTime, string tag, string message)
        {
            // With FileCreationMode.Append the file is created on first use and grows without
            // limit across calls.
            using (Stream stream = Android.App.Application.Context.OpenFileOutput(FileName, FileCreationMode.Append))
            {
                var writeBytes = Encoding.Unicode.GetBytes("[" + dateTime + "]:  " + tag + " -> " + message + "\n");
                stream.Write(writeBytes, 0, writeBytes.Length);
            }
        }
    }
}
