/*
 * Names HapticContentSDKInvoker as the exact managed type its binding base checks against.
 */
using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk
{
    internal partial class HapticContentSDKInvoker
    {
        protected override Type ThresholdType
        {
            get { return typeof(HapticContentSDKInvoker); }
        }
    }
}
