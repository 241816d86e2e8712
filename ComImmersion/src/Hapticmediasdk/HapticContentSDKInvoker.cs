/*
 * Wraps an existing Java com/immersion/hapticmediasdk/HapticContentSDK object by handle and
 * forwards OpenHaptics to it through a virtual JNI call.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;


namespace Com.Immersion.Hapticmediasdk
{

    [global::Android.Runtime.Register("com/immersion/hapticmediasdk/HapticContentSDK", DoNotGenerateAcw = true)]
    internal partial class HapticContentSDKInvoker : global::Com.Immersion.Hapticmediasdk.HapticContentSDK
    {

        static IntPtr id_openHaptics_Ljava_lang_String_;
        #region Exported members

        [Register("openHaptics", "(Ljava/lang/String;)I", "GetOpenHaptics_Ljava_lang_String_Handler")]
        public override unsafe int OpenHaptics(string p0)
        {
            if (id_openHaptics_Ljava_lang_String_ == IntPtr.Zero)
                id_openHaptics_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "openHaptics", "(Ljava/lang/String;)I");

            // The Java string is a local reference created before the call and deleted in finally,
            // even if the call throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);


                // Called virtually with no type check, so whichever openHaptics the Java object's
                // class defines is the one that runs.
                var __rm = JNIEnv.CallIntMethod(Handle, id_openHaptics_Ljava_lang_String_, __args);
                return __rm;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        #endregion

        /// <summary>
        /// Only takes an existing handle; it never creates a Java object.
        /// </summary>
        public HapticContentSDKInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
