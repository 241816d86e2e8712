/*
 * Forwards each log call to a settable callback and drops it silently while none is set.
 */
using System;
using Wombat;

namespace Wombat
{
    public class WombatAuxLogger
    {
        static public Action<string, string> LogCallback { get; set; }

        static public void Log(string tag, string message)
        {
            LogCallback?.Invoke(tag, message);
        }
    }
}
