// Stand-in for Android's window features.
using System;

namespace Android.Views
{
    [Flags]
    public enum WindowFeatures
    {
        NoTitle = 1
    }
}
