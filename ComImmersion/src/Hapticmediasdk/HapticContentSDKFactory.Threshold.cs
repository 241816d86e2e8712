/*
 * Supplies the Java class handle and exact managed type that identify HapticContentSDKFactory to
 * its Java.Lang.Object base.
 */
using System;


namespace Com.Immersion.Hapticmediasdk
{
    public partial class HapticContentSDKFactory
    {
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(HapticContentSDKFactory); }
        }
    }
}
