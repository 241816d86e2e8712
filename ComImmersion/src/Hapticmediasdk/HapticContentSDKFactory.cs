/*
 * Binds a Java factory class to C# with a constructor that creates the Java peer, a static
 * GetNewSDKInstance that returns a HapticContentSDK wrapper, one static int method and three
 * static int fields. Every member reaches Java through class_ref. Each one caches its JNI method
 * or field id in a static IntPtr the first time it runs, so later calls skip the lookup. The class
 * handle and these ids are shared by all instances and threads, and a zero id means it has not
 * been looked up yet.
 */
using System;
using Android.Content;
using Android.Runtime;


namespace Com.Immersion.Hapticmediasdk
{
    //http://api.xamarin.com/index.aspx?link=N%3aJava.Lang.Object
    [global::Android.Runtime.Register("com/immersion/hapticmediasdk/HapticContentSDKFactory", DoNotGenerateAcw = true)]
    public partial class HapticContentSDKFactory : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI id of the Java no-argument constructor; it stays zero until this exact type is first
        /// constructed directly.
        /// </summary>
        static IntPtr id_ctor;

        /// <summary>
        /// Used to wrap an existing Java object; transfer tells the base how to treat ownership of
        /// javaReference.
        /// </summary>
        protected HapticContentSDKFactory(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds the Java object in two steps. StartCreateInstance allocates it, SetHandle ties it
        /// to this wrapper, and FinishCreateInstance runs the Java constructor, so the peer link
        /// already exists if that constructor calls back into managed code.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public HapticContentSDKFactory()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the base already attached a Java object, so no second one is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // For a managed subclass, the Java object comes from the class registered for that
                // subclass, found from GetType() and the signature, so Java calls to its overrides
                // reach it; the cached id_ctor would build a plain factory instead.
                if (GetType() != typeof(HapticContentSDKFactory))
                {
                    SetHandle(
                        global::Android.Runtime.JNIEnv.StartCreateInstance(GetType(), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    return;
                }

                // Looked up once and reused by every later direct construction.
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
        /// FindClass stores the handle in java_class_handle on first use and returns that cached
        /// handle afterwards, so only the first access pays for the lookup.
        /// </summary>
        internal static IntPtr
            class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/immersion/hapticmediasdk/HapticContentSDKFactory", ref java_class_handle);
            }
        }

        internal static IntPtr java_class_handle;


        /// <summary>
        /// Cached id of the static GetNewSDKInstance(int, Context) method, matched by its full JNI
        /// signature.
        /// </summary>
        static IntPtr id_GetNewSDKInstance_ILandroid_content_Context_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDKFactory']/method[@name='GetNewSDKInstance'][@static='true' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.content.Context']]"
        [global::Android.Runtime.Register("GetNewSDKInstance", "(ILandroid/content/Context;)Lcom/immersion/hapticmediasdk/HapticContentSDK;", "")]
        public static unsafe global::Com.Immersion.Hapticmediasdk.HapticContentSDK GetNewSDKInstance(int p0, global::Android.Content.Context p1)
        {
            // p0 and p1 travel in a two-slot JValue array on the stack, with p1 passed as its Java
            // object reference. The returned local reference goes to GetObject, which yields the
            // managed peer for that Java object, or null if the Java method returned null.
            if (id_GetNewSDKInstance_ILandroid_content_Context_ == IntPtr.Zero)
                id_GetNewSDKInstance_ILandroid_content_Context_ = JNIEnv.GetStaticMethodID(class_ref, "GetNewSDKInstance", "(ILandroid/content/Context;)Lcom/immersion/hapticmediasdk/HapticContentSDK;");
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK>(JNIEnv.CallStaticObjectMethod(class_ref, id_GetNewSDKInstance_ILandroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached id of the static no-argument method bц0446ццц0446, which returns a Java int.
        /// </summary>
        static IntPtr id_bц0446ццц0446;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDKFactory']/method[@name='bц0446ццц0446' and count(parameter)=0]"
        [global::Android.Runtime.Register("bц0446ццц0446", "()I", "")]
        public static int Bц0446ццц0446()
        {
            // Resolved on first call, then invoked on the class itself, so no instance or handle
            // is needed.
            if (id_bц0446ццц0446 == IntPtr.Zero)
                id_bц0446ццц0446 = JNIEnv.GetStaticMethodID(class_ref, "bц0446ццц0446", "()I");
            try
            {
                return JNIEnv.CallStaticIntMethod(class_ref, id_bц0446ццц0446);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Field id shared by the getter and setter below; whichever runs first resolves it.
        /// </summary>
        static IntPtr b04460446044604460446ц_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDKFactory']/field[@name='b04460446044604460446ц']"
        [global::Android.Runtime.Register("b04460446044604460446ц")]
        public static int B04460446044604460446ц
        {
            get
            {
                if (b04460446044604460446ц_jfieldId == IntPtr.Zero)
                    b04460446044604460446ц_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b04460446044604460446ц", "I");
                // Every get reads the Java static int afresh, so a change made on the Java side is
                // seen at once.
                return JNIEnv.GetStaticIntField(class_ref, b04460446044604460446ц_jfieldId);
            }
            set
            {
                if (b04460446044604460446ц_jfieldId == IntPtr.Zero)
                    b04460446044604460446ц_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b04460446044604460446ц", "I");
                try
                {

                    JNIEnv.SetStaticField(class_ref, b04460446044604460446ц_jfieldId, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same lazy field-id pattern, for the static int field b0446цццц0446.
        /// </summary>
        static IntPtr b0446цццц0446_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDKFactory']/field[@name='b0446цццц0446']"
        [global::Android.Runtime.Register("b0446цццц0446")]
        public static int B0446цццц0446
        {
            get
            {
                if (b0446цццц0446_jfieldId == IntPtr.Zero)
                    b0446цццц0446_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0446цццц0446", "I");
                return JNIEnv.GetStaticIntField(class_ref, b0446цццц0446_jfieldId);
            }
            set
            {
                // Both accessors repeat the field name and the "I" signature, so the two must stay
                // identical.
                if (b0446цццц0446_jfieldId == IntPtr.Zero)
                    b0446цццц0446_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0446цццц0446", "I");
                try
                {

                    JNIEnv.SetStaticField(class_ref, b0446цццц0446_jfieldId, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// If the Java class has no static int field bццццц0446, the lookup fails at the first get
        /// or set, not when the class loads.
        /// </summary>
        static IntPtr bццццц0446_jfieldId;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDKFactory']/field[@name='bццццц0446']"
        [global::Android.Runtime.Register("bццццц0446")]
        public static int Bццццц0446
        {
            get
            {
                if (bццццц0446_jfieldId == IntPtr.Zero)
                    bццццц0446_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bццццц0446", "I");
                return JNIEnv.GetStaticIntField(class_ref, bццццц0446_jfieldId);
            }
            set
            {
                if (bццццц0446_jfieldId == IntPtr.Zero)
                    bццццц0446_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bццццц0446", "I");
                try
                {

                    JNIEnv.SetStaticField(class_ref, bццццц0446_jfieldId, value);
                }
                finally
                {
                }
            }
        }
    }
}
