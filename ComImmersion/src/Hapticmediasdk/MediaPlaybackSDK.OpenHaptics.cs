/*
 * Connects OpenHaptics in both directions. Java calling a managed override enters through
 * n_OpenHaptics_Ljava_lang_String_, whose delegate is built once by the handler named in the
 * Register attribute. Managed callers go out through JNI with a Java string that is freed
 * afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk
{
    public partial class MediaPlaybackSDK
    {
        #region Exported members

        static Delegate cb_openHaptics_Ljava_lang_String_;

        private static Delegate GetOpenHaptics_Ljava_lang_String_Handler()
        {
            // Built once and reused; CreateDelegate wraps the call with the runtime's exception
            // handling for calls coming from Java.
            if (cb_openHaptics_Ljava_lang_String_ == null)
                cb_openHaptics_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int>) n_OpenHaptics_Ljava_lang_String_);
            return cb_openHaptics_Ljava_lang_String_;
        }

        static int n_OpenHaptics_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Neither reference is owned here, so DoNotTransfer leaves both with the Java caller.
            var __this = global::Java.Lang.Object.GetObject<MediaPlaybackSDK>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.OpenHaptics(p0);
        }

        static IntPtr id_openHaptics_Ljava_lang_String_;

        [Register("openHaptics", "(Ljava/lang/String;)I", "GetOpenHaptics_Ljava_lang_String_Handler")]
        public override unsafe int OpenHaptics(string p0)
        {
            if (id_openHaptics_Ljava_lang_String_ == IntPtr.Zero)
                id_openHaptics_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "openHaptics", "(Ljava/lang/String;)I");

            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);

                int __ret;
                // For exactly MediaPlaybackSDK, a virtual call is correct. For a managed subclass,
                // a virtual call would reach its override and come back here, so the Java base
                // method is called non-virtually on ThresholdClass.
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.CallIntMethod(Handle, id_openHaptics_Ljava_lang_String_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "openHaptics", "(Ljava/lang/String;)I"), __args);
                return __ret;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        #endregion
    }
}
