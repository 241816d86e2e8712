// Stand-in for Android's Intent: an action, its data address or target class, flags and extras, kept
// as plain values.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionScreenOff = "android.intent.action.SCREEN_OFF";
        public const string ActionUserPresent = "android.intent.action.USER_PRESENT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = new ComponentName(packageContext, type);
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public ComponentName Component { get; set; }

        public ActivityFlags Flags { get; set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, long value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.TryGetValue(name, out var v) ? v as string : null;
        }

        public long GetLongExtra(string name, long defaultValue)
        {
            return extras.TryGetValue(name, out var v) && v is long l ? l : defaultValue;
        }

        public override string ToString()
        {
            // Unlike Android, every field is printed even when empty, flags as enum names rather
            // than hex, and the component as the type's full name, with no package.
            return "Intent { act=" + Action + " dat=" + Data + " cmp=" + Component?.ClassName + " flg=" + Flags + " }";
        }
    }
}
