/*
 * Builds a text report of an exception and passes it to
 * Draronor.WombatDraronorEventLogger.LogBlocking, then can rethrow the exception to the OS. Both
 * steps depend on WombatLib.ErrorReportingState flags. The report joins the device, user and
 * session ids from GenerateUserID, the exception's text, and a stack trace with IL offsets from
 * CreateWombatStackTrace, plus one level of inner exception. PerformLogging holds a static counter
 * that caps how many reports are sent while the process runs.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Diagnostics;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using Wombat;
using Java.Interop;
using Android.Media;
using Java.Security;

namespace Wombat
{
    static class ExceptionReporter
    {
        /// <summary>
        /// Counts reports handed to the logger since the class loaded; it is never reset, so it is
        /// the process-wide budget checked against MaxNumExceptionsToReport.
        /// </summary>
        static int NumExceptionsReportedToServer = 0;

        const int MaxNumExceptionsToReport = 5;

        /// <summary>
        /// Logging comes first and blocks, so the report is handed off before any rethrow unwinds
        /// the caller. The rethrow does not depend on reporting being enabled.
        /// </summary>
        public static void ReportWombatExceptionAndInternalException(string messagePrefix, Exception e)
        {
            if (WombatLib.ErrorReportingState.IsReportingToServerEnabled)
            {
                string fixedMessage = GenerateWombatExceptionReport(e);
                PerformLogging("ReportWombatExceptionAndInternalException", messagePrefix + " : " + fixedMessage);
            }

            if (WombatLib.ErrorReportingState.RethrowExceptionToOS)
            {
                // Rethrown with the stack trace e was thrown with.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();
            }
        }

        static void PerformLogging(string tag, string msg)
        {
            // The slot is used before logging, so a LogBlocking call that fails still uses it up;
            // with the limit of 5, the sixth and later calls return without logging.
            if (NumExceptionsReportedToServer < MaxNumExceptionsToReport)
            {
                NumExceptionsReportedToServer++;
            }
            else
            {
                return;
            }
            Draronor.WombatDraronorEventLogger.LogBlocking(tag, msg);
        }

        static String GenerateWombatExceptionReport(Exception e)
        {
            if (e == null)
            {
                // A null exception yields an empty report, which the caller still logs as the
                // prefix followed by " : ".
                return "";
            }

            // The "######</br>" marker separates the outer exception from the inner exception's
            // message and trace, which are appended with no separator of their own; deeper inner
            // exceptions are not included.
            String toSend = GenerateUserID() + e.ToString() + ": " + e.Message + ": " + CreateWombatStackTrace(e) + "######</br>";
            if (e.InnerException != null)
            {
                toSend += e.InnerException.Message;
                toSend += CreateWombatStackTrace(e.InnerException);
            }
            return toSend;
        }

        /// <summary>
        /// Each id lookup has its own try, so one failure only replaces its own segment with error
        /// text and the other two still appear; the segments are joined with ". ".
        /// </summary>
        static String GenerateUserID()
        {
            var androidid = "";
            try
            {
                androidid = Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
            }
            catch (Exception e)
            {
                androidid = "Error getting Hardware id: " + e.ToString() + ". ";
            }

            String lorvivioUserId = "";
            try
            {
                lorvivioUserId = " UserID: " + WombatLib.GetUserID_ValidOnlyAfterSessionStart();
            }
            catch (Exception e)
            {
                lorvivioUserId = "Error getting user id: " + e.ToString() + ". ";
            }

            String sessionId = "";
            try
            {
                sessionId = " WombatSessionId: " + WombatLib.GetSessionId().ToString();
            }
            catch (Exception e)
            {
                sessionId = "Error getting WombatSessionId: " + e.ToString() + ". ";
            }

            return androidid + ". " + lorvivioUserId + ". " + sessionId + ". ";
        }

        /// <summary>
        /// Any failure while building the trace is returned as text rather than thrown, so a report
        /// can still be built.
        /// </summary>
        static String CreateWombatStackTrace(Exception triggeredException)
        {
            try
            {
                // An exception object that was created but never thrown has a null StackTrace, and
                // that case gets a fixed message.
                if (triggeredException.StackTrace == null)
                {
                    return "LORVIVIO: ExceptionCatcher::CreateWombatStackTrace: null stack trace";
                }

                // Passing true asks for file and line information where symbols are available.
                var trace = new System.Diagnostics.StackTrace(triggeredException, true);
                if (trace == null)
                {
                    return "LORVIVIO: ExceptionCatcher::CreateWombatStackTrace: null stack trace";
                }

                var frames = trace.GetFrames();
                StringBuilder offsets = new StringBuilder(300);
                foreach (var frame in frames)
                {
                    // Frames are concatenated with no separator, giving text such as
                    // "Foo(12)Bar(40)"; an exception from a frame here is caught below.
                    offsets.Append(frame.GetMethod().Name + "(" + frame.GetILOffset().ToString() + ")");
                }

                return trace + "\r\nIL Offsets: " + offsets.ToString();
            }
            catch (Exception e)
            {
                return "LORVIVIO: ExceptionCatcher::CreateWombatStackTrace threw exception: " + e.ToString();
            }
        }
    }
}
