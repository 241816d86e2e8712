// Stand-in for Android's dialog button click arguments (no dialog button is pressed here).
using System;

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
    }
}
