// Stand-in for Android's Log (logcat): lines go to the console as "level/tag: message".
using System;

namespace Android.Util
{
    public static class Log
    {
        public static int Verbose(string tag, string msg)
        {
            return Write("V", tag, msg);
        }

        public static int Info(string tag, string msg)
        {
            return Write("I", tag, msg);
        }

        static int Write(string level, string tag, string msg)
        {
            string line = level + "/" + tag + ": " + msg;
            Console.WriteLine(line);
            return line.Length;
        }
    }
}
