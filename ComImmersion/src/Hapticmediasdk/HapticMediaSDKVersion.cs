/*
 * Binds a Java version class with a constructor that creates the Java peer, a string constant, one
 * static int method and three static int fields. Members reach Java through class_ref. They keep
 * their JNI ids in static IntPtr fields, which are looked up on first use and reused afterwards.
 * Only the constant never touches Java.
 */
using System;
using Android.Runtime;


namespace Com.Immersion.Hapticmediasdk
{
    //http://api.xamarin.com/index.aspx?link=N%3aJava.Lang.Object
    [global::Android.Runtime.Register("com/immersion/hapticmediasdk/HapticMediaSDKVersion", DoNotGenerateAcw = true)]
    public partial class HapticMediaSDKVersion : global::Java.Lang.Object
    {
        /// <summary>
        /// Constructor id, resolved only when this exact type is constructed.
        /// </summary>
        static IntPtr id_ctor;

        /// <summary>
        /// Wraps an existing Java object instead of creating one.
        /// </summary>
        protected HapticMediaSDKVersion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds the Java object in two steps with SetHandle between them, so the managed peer is
        /// known before the Java constructor runs.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public HapticMediaSDKVersion()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base already attached a Java object, so construction is done.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // A subclass is created from the Java class registered for its own type, not from
                // class_ref.
                if (GetType() != typeof(HapticMediaSDKVersion))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                SetHandle(
                    global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
            }
            finally
            {
            }
        }

        /// <summary>
        /// This is a C# const, so its value is compiled into each caller and callers must be
        /// rebuilt to see a change; it is never read from the Java class at run time.
        /// </summary>
        [global::Android.Runtime.Register("Version")]
        public const string Version = "v2.0.68.4";

        /// <summary>
        /// Resolved by name once through FindClass and cached in java_class_handle for all later
        /// members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/immersion/hapticmediasdk/HapticMediaSDKVersion", ref java_class_handle);
            }
        }

        internal static IntPtr java_class_handle;

        /// <summary>
        /// Cached id of the static int method b0421ССС04210421.
        /// </summary>
        static IntPtr id_b0421ССС04210421;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticMediaSDKVersion']/method[@name='b0421ССС04210421' and count(parameter)=0]"
        [global::Android.Runtime.Register("b0421ССС04210421", "()I", "")]
        public static int B0421ССС04210421()
        {
            // A lookup that throws leaves the id at zero, so the next call tries again.
            if (id_b0421ССС04210421 == IntPtr.Zero)
                id_b0421ССС04210421 = JNIEnv.GetStaticMethodID(class_ref, "b0421ССС04210421", "()I");
            try
            {
                return JNIEnv.CallStaticIntMethod(class_ref, id_b0421ССС04210421);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Field id shared by both accessors of B0421042104210421С0421.
        /// </summary>
        static IntPtr b0421042104210421С0421_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticMediaSDKVersion']/field[@name='b0421042104210421С0421']"
        [global::Android.Runtime.Register("b0421042104210421С0421")]
        public static int B0421042104210421С0421
        {
            get
            {
                if (b0421042104210421С0421_jfieldId == IntPtr.Zero)
                    b0421042104210421С0421_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0421042104210421С0421", "I");
                // Every get is a fresh JNI read; no value is kept on the managed side.
                return JNIEnv.GetStaticIntField(class_ref, b0421042104210421С0421_jfieldId);
            }
            set
            {
                if (b0421042104210421С0421_jfieldId == IntPtr.Zero)
                    b0421042104210421С0421_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0421042104210421С0421", "I");
                try
                {

                    // The setter passes value as a Java int to the static field, and Java code
                    // that reads the field sees it.
                    JNIEnv.SetStaticField(class_ref, b0421042104210421С0421_jfieldId, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same lazy field-id pattern, for the static int field bС042104210421С0421.
        /// </summary>
        static IntPtr bС042104210421С0421_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticMediaSDKVersion']/field[@name='bС042104210421С0421']"
        [global::Android.Runtime.Register("bС042104210421С0421")]
        public static int BС042104210421С0421
        {
            get
            {
                if (bС042104210421С0421_jfieldId == IntPtr.Zero)
                    bС042104210421С0421_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bС042104210421С0421", "I");
                return JNIEnv.GetStaticIntField(class_ref, bС042104210421С0421_jfieldId);
            }
            set
            {
                if (bС042104210421С0421_jfieldId == IntPtr.Zero)
                    bС042104210421С0421_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bС042104210421С0421", "I");
                try
                {

                    JNIEnv.SetStaticField(class_ref, bС042104210421С0421_jfieldId, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same pattern for bСССС04210421; the name and the "I" signature appear in both accessors
        /// and must agree.
        /// </summary>
        static IntPtr bСССС04210421_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticMediaSDKVersion']/field[@name='bСССС04210421']"
        [global::Android.Runtime.Register("bСССС04210421")]
        public static int BСССС04210421
        {
            get
            {
                if (bСССС04210421_jfieldId == IntPtr.Zero)
                    bСССС04210421_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bСССС04210421", "I");
                return JNIEnv.GetStaticIntField(class_ref, bСССС04210421_jfieldId);
            }
            set
            {
                if (bСССС04210421_jfieldId == IntPtr.Zero)
                    bСССС04210421_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bСССС04210421", "I");
                try
                {

                    JNIEnv.SetStaticField(class_ref, bСССС04210421_jfieldId, value);
                }
                finally
                {
                }
            }
        }
    }
}
