/*
 * Binds the Java MediaPlaybackSDK class as a managed subclass of HapticContentSDK. It has a
 * constructor taking an Android Context, three static int methods and four static int fields.
 * Every member resolves the Java class through class_ref. Each keeps its JNI id in a static IntPtr
 * that is zero until first use and reused afterwards.
 */
using System;
using Android.Content;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk
{
    [global::Android.Runtime.Register("com/immersion/hapticmediasdk/MediaPlaybackSDK", DoNotGenerateAcw = true)]
    public partial class MediaPlaybackSDK : global::Com.Immersion.Hapticmediasdk.HapticContentSDK
    {
        /// <summary>
        /// Wraps an existing Java object; used when a handle already exists.
        /// </summary>
        protected MediaPlaybackSDK(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Id of the Java constructor that takes a Context, matched by its JNI signature.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaPlaybackSDK']/constructor[@name='MediaPlaybackSDK' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe MediaPlaybackSDK(global::Android.Content.Context p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the base already attached a Java object, construction is done and p0 is not used.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The argument array is built before branching because both creation paths pass
                // the Context to the Java constructor; p0 goes in as its Java object reference.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);

                // A managed subclass gets a Java object of the class registered for it, built with
                // the same Context signature, so Java calls to its overrides reach managed code.
                if (GetType() != typeof(MediaPlaybackSDK))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;)V", __args);
                    return;
                }

                // Only the exact type uses the cached id, which is looked up on the first such
                // construction.
                if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;)V");
                // StartCreateInstance allocates the object and SetHandle takes over the local
                // reference, linking the peer. FinishCreateInstance then runs the Java constructor
                // with the Context, so callbacks made during that constructor find this object.
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Found by JNI name on first access and cached in java_class_handle; every static member
        /// below depends on it.
        /// </summary>
        internal static IntPtr
            class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/immersion/hapticmediasdk/MediaPlaybackSDK", ref java_class_handle);
            }
        }

        internal static IntPtr java_class_handle;


        /// <summary>
        /// Cached id of the static int method b044A044A044Aъ044Aъ.
        /// </summary>
        static IntPtr id_b044A044A044Aъ044Aъ;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaPlaybackSDK']/method[@name='b044A044A044Aъ044Aъ' and count(parameter)=0]"
        [global::Android.Runtime.Register("b044A044A044Aъ044Aъ", "()I", "")]
        public static int B044A044A044Aъ044Aъ()
        {
            // Looked up on the first call; a lookup that throws leaves the id at zero, so the next
            // call retries.
            if (id_b044A044A044Aъ044Aъ == IntPtr.Zero)
                id_b044A044A044Aъ044Aъ = JNIEnv.GetStaticMethodID(class_ref, "b044A044A044Aъ044Aъ", "()I");
            try
            {
                // A static call on the class, so it works before any MediaPlaybackSDK is
                // constructed.
                return JNIEnv.CallStaticIntMethod(class_ref, id_b044A044A044Aъ044Aъ);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached id for b044Aъ044Aъ044Aъ, following the same pattern.
        /// </summary>
        static IntPtr id_b044Aъ044Aъ044Aъ;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaPlaybackSDK']/method[@name='b044Aъ044Aъ044Aъ' and count(parameter)=0]"
        [global::Android.Runtime.Register("b044Aъ044Aъ044Aъ", "()I", "")]
        public static int B044Aъ044Aъ044Aъ()
        {
            if (id_b044Aъ044Aъ044Aъ == IntPtr.Zero)
                id_b044Aъ044Aъ044Aъ = JNIEnv.GetStaticMethodID(class_ref, "b044Aъ044Aъ044Aъ", "()I");
            try
            {
                // Returns the Java int unchanged.
                return JNIEnv.CallStaticIntMethod(class_ref, id_b044Aъ044Aъ044Aъ);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached id for bъ044A044Aъ044Aъ.
        /// </summary>
        static IntPtr id_bъ044A044Aъ044Aъ;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaPlaybackSDK']/method[@name='bъ044A044Aъ044Aъ' and count(parameter)=0]"
        [global::Android.Runtime.Register("bъ044A044Aъ044Aъ", "()I", "")]
        public static int Bъ044A044Aъ044Aъ()
        {
            if (id_bъ044A044Aъ044Aъ == IntPtr.Zero)
                id_bъ044A044Aъ044Aъ = JNIEnv.GetStaticMethodID(class_ref, "bъ044A044Aъ044Aъ", "()I");
            try
            {
                return JNIEnv.CallStaticIntMethod(class_ref, id_bъ044A044Aъ044Aъ);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Field id shared by the getter and setter of B044A044Aъъ044Aъ; either accessor may
        /// resolve it first.
        /// </summary>
        static IntPtr b044A044Aъъ044Aъ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaPlaybackSDK']/field[@name='b044A044Aъъ044Aъ']"
        [global::Android.Runtime.Register("b044A044Aъъ044Aъ")]
        public static int B044A044Aъъ044Aъ
        {
            get
            {
                if (b044A044Aъъ044Aъ_jfieldId == IntPtr.Zero)
                    b044A044Aъъ044Aъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b044A044Aъъ044Aъ", "I");
                // Read fresh from Java on every get; apart from the id, nothing is cached on the
                // managed side.
                return JNIEnv.GetStaticIntField(class_ref, b044A044Aъъ044Aъ_jfieldId);
            }
            set
            {
                if (b044A044Aъъ044Aъ_jfieldId == IntPtr.Zero)
                    b044A044Aъъ044Aъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b044A044Aъъ044Aъ", "I");
                try
                {

                    // Writes the Java static field directly, so Java code using the class sees the
                    // change at once.
                    JNIEnv.SetStaticField(class_ref, b044A044Aъъ044Aъ_jfieldId, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same field pattern for b044Aъъъ044Aъ.
        /// </summary>
        static IntPtr b044Aъъъ044Aъ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaPlaybackSDK']/field[@name='b044Aъъъ044Aъ']"
        [global::Android.Runtime.Register("b044Aъъъ044Aъ")]
        public static int B044Aъъъ044Aъ
        {
            get
            {
                if (b044Aъъъ044Aъ_jfieldId == IntPtr.Zero)
                    b044Aъъъ044Aъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b044Aъъъ044Aъ", "I");
                return JNIEnv.GetStaticIntField(class_ref, b044Aъъъ044Aъ_jfieldId);
            }
            set
            {
                // Both accessors repeat the name and the "I" signature; these must match the Java
                // field or the first access fails.
                if (b044Aъъъ044Aъ_jfieldId == IntPtr.Zero)
                    b044Aъъъ044Aъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b044Aъъъ044Aъ", "I");
                try
                {

                    JNIEnv.SetStaticField(class_ref, b044Aъъъ044Aъ_jfieldId, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Field id for bъ044Aъъ044Aъ.
        /// </summary>
        static IntPtr bъ044Aъъ044Aъ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaPlaybackSDK']/field[@name='bъ044Aъъ044Aъ']"
        [global::Android.Runtime.Register("bъ044Aъъ044Aъ")]
        public static int Bъ044Aъъ044Aъ
        {
            get
            {
                if (bъ044Aъъ044Aъ_jfieldId == IntPtr.Zero)
                    bъ044Aъъ044Aъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъ044Aъъ044Aъ", "I");
                return JNIEnv.GetStaticIntField(class_ref, bъ044Aъъ044Aъ_jfieldId);
            }
            set
            {
                if (bъ044Aъъ044Aъ_jfieldId == IntPtr.Zero)
                    bъ044Aъъ044Aъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъ044Aъъ044Aъ", "I");
                try
                {

                    JNIEnv.SetStaticField(class_ref, bъ044Aъъ044Aъ_jfieldId, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Field id for bъъ044Aъ044Aъ, the last of the four static int fields.
        /// </summary>
        static IntPtr bъъ044Aъ044Aъ_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaPlaybackSDK']/field[@name='bъъ044Aъ044Aъ']"
        [global::Android.Runtime.Register("bъъ044Aъ044Aъ")]
        public static int Bъъ044Aъ044Aъ
        {
            get
            {
                if (bъъ044Aъ044Aъ_jfieldId == IntPtr.Zero)
                    bъъ044Aъ044Aъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъъ044Aъ044Aъ", "I");
                return JNIEnv.GetStaticIntField(class_ref, bъъ044Aъ044Aъ_jfieldId);
            }
            set
            {
                if (bъъ044Aъ044Aъ_jfieldId == IntPtr.Zero)
                    bъъ044Aъ044Aъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъъ044Aъ044Aъ", "I");
                try
                {

                    // Static storage belongs to the Java class, so this value is shared by every
                    // MediaPlaybackSDK instance.
                    JNIEnv.SetStaticField(class_ref, bъъ044Aъ044Aъ_jfieldId, value);
                }
                finally
                {
                }
            }
        }
    }
}
