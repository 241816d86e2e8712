/*
 * Supplies the Java class handle and exact managed type that OpenHaptics compares against to
 * choose virtual or non-virtual dispatch.
 */
using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk
{
    public partial class MediaPlaybackSDK
    {
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(MediaPlaybackSDK); }
        }
    }
}
