// Stand-in for Android's ComponentName: the class an intent targets.
using System;

namespace Android.Content
{
    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context packageContext, Type type)
        {
            ClassName = type.FullName;
        }

        public string ClassName { get; private set; }
    }
}
