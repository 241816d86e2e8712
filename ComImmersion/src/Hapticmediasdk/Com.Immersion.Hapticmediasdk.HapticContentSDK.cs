/*
 * Exposes the Java class com/immersion/hapticmediasdk/HapticContentSDK and its nested enum
 * SDKStatus to .NET through JNI. Each wrapped member looks up a JNI field or method ID the first
 * time it runs, caches it in a static IntPtr, and then reads or writes the Java field or calls the
 * Java method. Static members go through class_ref, while instance members go through Handle,
 * which must already point at a live Java object. Virtual and abstract members also have a static
 * n_ callback and a Get...Handler delegate factory, so calls made from Java can reach .NET
 * overrides. The int constants are C# compile-time copies of Java values, so a later change on the
 * Java side does not reach them.
 */
using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/HapticContentSDK", DoNotGenerateAcw=true)]
	public abstract class HapticContentSDK : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='INACCESSIBLE_URL']"
		[Register ("INACCESSIBLE_URL")]
		public const int InaccessibleUrl = -2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='INVALID']"
		[Register ("INVALID")]
		public const int Invalid = -1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='MALFORMED_URL']"
		[Register ("MALFORMED_URL")]
		public const int MalformedUrl = -4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='PERMISSION_DENIED']"
		[Register ("PERMISSION_DENIED")]
		public const int PermissionDenied = -3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='SDKMODE_MEDIAPLAYBACK']"
		[Register ("SDKMODE_MEDIAPLAYBACK")]
		public const int SdkmodeMediaplayback = 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public const int Success = 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='UNSUPPORTED_PROTOCOL']"
		[Register ("UNSUPPORTED_PROTOCOL")]
		public const int UnsupportedProtocol = -5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='b044404440444ф04440444']"
		[Register ("b044404440444ф04440444")]
		public const int B044404440444ф04440444 = 10000;

		/// <summary>
		/// Caches the JNI field ID for the static int field named in the getter and setter below.
		/// Zero means the ID has not been looked up yet. Once found, the ID is reused by every
		/// later get and set.
		/// </summary>
		static IntPtr b044604460446ццц_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='b044604460446ццц']"
		[Register ("b044604460446ццц")]
		public static int B044604460446ццц {
			get {
				// Looks up the ID only on first use. The "I" signature asks for a Java int. There
				// is no lock, so two threads racing here can both run the lookup, and each stores
				// an ID for the same field.
				if (b044604460446ццц_jfieldId == IntPtr.Zero)
					b044604460446ццц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044604460446ццц", "I");
				// Reads the field through class_ref, so no instance is needed. The value is
				// fetched from Java on every get and is never cached on the .NET side.
				return JNIEnv.GetStaticIntField (class_ref, b044604460446ццц_jfieldId);
			}
			set {
				if (b044604460446ццц_jfieldId == IntPtr.Zero)
					b044604460446ццц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044604460446ццц", "I");
				try {
					// Writes straight into the Java static field, so Java code that reads it
					// afterwards sees the new value.
					JNIEnv.SetStaticField (class_ref, b044604460446ццц_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for the static int field below. It uses the same lazy lookup as the
		/// field above.
		/// </summary>
		static IntPtr b0446цц0446цц_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='b0446цц0446цц']"
		[Register ("b0446цц0446цц")]
		public static int B0446цц0446цц {
			get {
				if (b0446цц0446цц_jfieldId == IntPtr.Zero)
					b0446цц0446цц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446цц0446цц", "I");
				// Each get makes one JNI call through class_ref.
				return JNIEnv.GetStaticIntField (class_ref, b0446цц0446цц_jfieldId);
			}
			set {
				if (b0446цц0446цц_jfieldId == IntPtr.Zero)
					b0446цц0446цц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446цц0446цц", "I");
				try {
					// The set goes directly to Java, and nothing is stored on the .NET side.
					JNIEnv.SetStaticField (class_ref, b0446цц0446цц_jfieldId, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='bф04440444ф04440444']"
		[Register ("bф04440444ф04440444")]
		public const int Bф04440444ф04440444 = 1500;

		/// <summary>
		/// Cached field ID for another static int field. It follows the same lookup-once, then
		/// read-or-write-through pattern.
		/// </summary>
		static IntPtr bц0446ц0446цц_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='bц0446ц0446цц']"
		[Register ("bц0446ц0446цц")]
		public static int Bц0446ц0446цц {
			get {
				if (bц0446ц0446цц_jfieldId == IntPtr.Zero)
					bц0446ц0446цц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц0446ц0446цц", "I");
				// Returns the current Java value. A value set from Java is visible here without
				// any refresh step.
				return JNIEnv.GetStaticIntField (class_ref, bц0446ц0446цц_jfieldId);
			}
			set {
				if (bц0446ц0446цц_jfieldId == IntPtr.Zero)
					bц0446ц0446цц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц0446ц0446цц", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bц0446ц0446цц_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID for the last static int field of the outer class.
		/// </summary>
		static IntPtr bццц0446цц_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='bццц0446цц']"
		[Register ("bццц0446цц")]
		public static int Bццц0446цц {
			get {
				if (bццц0446цц_jfieldId == IntPtr.Zero)
					bццц0446цц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bццц0446цц", "I");
				// Reads the Java static int on every access.
				return JNIEnv.GetStaticIntField (class_ref, bццц0446цц_jfieldId);
			}
			set {
				if (bццц0446цц_jfieldId == IntPtr.Zero)
					bццц0446цц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bццц0446цц", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bццц0446цц_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the ID of the instance field mDisposed. It is looked up with GetFieldID, not
		/// GetStaticFieldID, because the field belongs to each Java object rather than to the
		/// class.
		/// </summary>
		static IntPtr mDisposed_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='mDisposed']"
		[Register ("mDisposed")]
		public bool MDisposed {
			get {
				// The "Z" signature means Java boolean. The ID comes from class_ref, but the value
				// is read from this instance.
				if (mDisposed_jfieldId == IntPtr.Zero)
					mDisposed_jfieldId = JNIEnv.GetFieldID (class_ref, "mDisposed", "Z");
				// Reads through Handle, so this works only on a wrapper whose Java object has been
				// created.
				return JNIEnv.GetBooleanField (Handle, mDisposed_jfieldId);
			}
			set {
				if (mDisposed_jfieldId == IntPtr.Zero)
					mDisposed_jfieldId = JNIEnv.GetFieldID (class_ref, "mDisposed", "Z");
				try {
					// Stores into this object's Java field only. Other HapticContentSDK instances
					// keep their own mDisposed.
					JNIEnv.SetField (Handle, mDisposed_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for the object field mMediaTaskManager, whose JNI type signature names the
		/// Java class MediaTaskManager.
		/// </summary>
		static IntPtr mMediaTaskManager_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='mMediaTaskManager']"
		[Register ("mMediaTaskManager")]
		public MediaTaskManager MMediaTaskManager {
			get {
				if (mMediaTaskManager_jfieldId == IntPtr.Zero)
					mMediaTaskManager_jfieldId = JNIEnv.GetFieldID (class_ref, "mMediaTaskManager", "Lcom/immersion/hapticmediasdk/MediaTaskManager;");
				// GetObjectField returns a new JNI local reference to the stored Java object.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mMediaTaskManager_jfieldId);
				// TransferLocalRef hands that local reference to GetObject, which wraps it as a
				// MediaTaskManager and takes over releasing it. This means the getter leaves no
				// local reference behind.
				return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mMediaTaskManager_jfieldId == IntPtr.Zero)
					mMediaTaskManager_jfieldId = JNIEnv.GetFieldID (class_ref, "mMediaTaskManager", "Lcom/immersion/hapticmediasdk/MediaTaskManager;");
				// Makes a temporary local JNI reference for the value so that it can be passed to
				// SetField.
				IntPtr value_jnienv = JNIEnv.ToLocalJniHandle (((global::Java.Lang.Object) value));
				try {
					JNIEnv.SetField (Handle, mMediaTaskManager_jfieldId, value_jnienv);
				} finally {
					// Deletes the temporary reference in finally, even when SetField throws.
					// Repeated sets therefore do not pile up entries in the JNI local reference
					// table.
					JNIEnv.DeleteLocalRef (value_jnienv);
				}
			}
		}

		/// <summary>
		/// Cached ID for the instance field mSDKStatus. In its signature, $ marks the nested Java
		/// class HapticContentSDK$SDKStatus.
		/// </summary>
		static IntPtr mSDKStatus_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/field[@name='mSDKStatus']"
		[Register ("mSDKStatus")]
		public HapticContentSDK.SDKStatus MSDKStatus {
			get {
				if (mSDKStatus_jfieldId == IntPtr.Zero)
					mSDKStatus_jfieldId = JNIEnv.GetFieldID (class_ref, "mSDKStatus", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
				// Returns a local reference to the enum constant currently stored in the Java
				// field.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mSDKStatus_jfieldId);
				// Wraps that constant as SDKStatus and passes on ownership of the local reference,
				// as the MediaTaskManager getter does.
				return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mSDKStatus_jfieldId == IntPtr.Zero)
					mSDKStatus_jfieldId = JNIEnv.GetFieldID (class_ref, "mSDKStatus", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
				// Turns the .NET wrapper into a local JNI reference for this one SetField call.
				IntPtr value_jnienv = JNIEnv.ToLocalJniHandle (((global::Java.Lang.Object) value));
				try {
					JNIEnv.SetField (Handle, mSDKStatus_jfieldId, value_jnienv);
				} finally {
					// The temporary reference is released whether or not the store succeeds.
					JNIEnv.DeleteLocalRef (value_jnienv);
				}
			}
		}

		/// <summary>
		/// Holds the global class reference that FindClass fills in through ref on its first call.
		/// Later calls reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every static access and ID lookup in the outer class resolves against this Java class.
		/// SDKStatus declares its own class_ref for the nested class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/HapticContentSDK", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, lets the virtual wrappers tell whether the running object
		/// is exactly this type or a .NET subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in BБ04110411Б04110411 and Finalize to choose between a virtual
		/// and a nonvirtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HapticContentSDK); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether the
		/// new wrapper takes over the given reference.
		/// </summary>
		protected HapticContentSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID for the Java constructor that takes (int, Context). It is used only when the
		/// exact type is being created.
		/// </summary>
		static IntPtr id_ctor_ILandroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/constructor[@name='HapticContentSDK' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.content.Context']]"
		[Register (".ctor", "(ILandroid/content/Context;)V", "")]
		public unsafe HapticContentSDK (int p0, global::Android.Content.Context p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Handle is already set, for example because the object is being built around an
			// existing Java instance, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Packs both arguments for the constructor call. The JValue holding p1 carries the
				// Java reference behind the Context wrapper.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// When the running type is a .NET subclass, the Java class registered for that
				// subclass is created instead, so that Java-side calls to overridden methods come
				// back into .NET.
				if (GetType () != typeof (HapticContentSDK)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(ILandroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation happens in two steps. SetHandle binds the wrapper first, and
					// FinishCreateInstance then runs the Java constructor, so a callback made
					// during construction can already find this .NET object.
					JNIEnv.FinishCreateInstance (Handle, "(ILandroid/content/Context;)V", __args);
					return;
				}

				// Lookup for the exact-type path. Its ID is cached, unlike the subclass path,
				// which finds its constructor by type and signature.
				if (id_ctor_ILandroid_content_Context_ == IntPtr.Zero)
					id_ctor_ILandroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILandroid/content/Context;)V");
				// Takes ownership of the new local reference from StartCreateInstance, in the same
				// way as the subclass path.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_ILandroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILandroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID for getVersion. It is filled on the first read of Version.
		/// </summary>
		static IntPtr id_getVersion;
		public string Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='getVersion' and count(parameter)=0]"
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
				try {
					// Calls getVersion on this instance and converts the returned Java string.
					// TransferLocalRef lets GetString free the local reference after copying.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for the static int method below. It is looked up with GetStaticMethodID
		/// because the call needs no instance.
		/// </summary>
		static IntPtr id_b04460446ц0446цц;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='b04460446ц0446цц' and count(parameter)=0]"
		[Register ("b04460446ц0446цц", "()I", "")]
		public static unsafe int B04460446ц0446цц ()
		{
			if (id_b04460446ц0446цц == IntPtr.Zero)
				id_b04460446ц0446цц = JNIEnv.GetStaticMethodID (class_ref, "b04460446ц0446цц", "()I");
			try {
				// Returns the Java method's int result unchanged.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b04460446ц0446цц);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate built by the handler factory below. It is created once and reused for
		/// every callback from Java.
		/// </summary>
		static Delegate cb_bБ04110411Б04110411;
#pragma warning disable 0169
		static Delegate GetBБ04110411Б04110411Handler ()
		{
			if (cb_bБ04110411Б04110411 == null)
				cb_bБ04110411Б04110411 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_BБ04110411Б04110411);
			return cb_bБ04110411Б04110411;
		}

		static int n_BБ04110411Б04110411 (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java receiver to its .NET wrapper. DoNotTransfer is used because the JNI
			// caller still owns native__this.
			global::Com.Immersion.Hapticmediasdk.HapticContentSDK __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a .NET override runs when Java invokes the method on a
			// subclass instance.
			return __this.BБ04110411Б04110411 ();
		}
#pragma warning restore 0169

		static IntPtr id_bБ04110411Б04110411;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='bБ04110411Б04110411' and count(parameter)=0]"
		[Register ("bБ04110411Б04110411", "()I", "GetBБ04110411Б04110411Handler")]
		public virtual int BБ04110411Б04110411 ()
		{
			// Cached ID, used only on the exact-type path below.
			if (id_bБ04110411Б04110411 == IntPtr.Zero)
				id_bБ04110411Б04110411 = JNIEnv.GetMethodID (class_ref, "bБ04110411Б04110411", "()I");
			try {
				// For the exact type, the call goes through normal Java virtual dispatch. For a
				// subclass, a nonvirtual call reaches the Java implementation on ThresholdClass
				// directly. For example, if an override calls base.BБ04110411Б04110411(), a
				// virtual call would dispatch to the subclass's Java class, come back through
				// n_BБ04110411Б04110411 into the same override, and recurse without end.
				if (GetType () == ThresholdType)
					return  JNIEnv.CallIntMethod (Handle, id_bБ04110411Б04110411);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bБ04110411Б04110411", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for another static int method on the outer class.
		/// </summary>
		static IntPtr id_bцц04460446цц;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='bцц04460446цц' and count(parameter)=0]"
		[Register ("bцц04460446цц", "()I", "")]
		public static unsafe int Bцц04460446цц ()
		{
			if (id_bцц04460446цц == IntPtr.Zero)
				id_bцц04460446цц = JNIEnv.GetStaticMethodID (class_ref, "bцц04460446цц", "()I");
			try {
				// Makes a static call through class_ref with no arguments.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bцц04460446цц);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for the Java dispose() method.
		/// </summary>
		static IntPtr id_dispose;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "")]
		public unsafe void Dispose ()
		{
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			try {
				// Only invokes dispose() on the Java object. The code here does not touch the
				// wrapper's own Handle.
				JNIEnv.CallVoidMethod  (Handle, id_dispose);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for finalize. It is built the same way as the callback for
		/// BБ04110411Б04110411.
		/// </summary>
		static Delegate cb_finalize;
#pragma warning disable 0169
		static Delegate GetFinalizeHandler ()
		{
			// Created on first request and then reused. The delegate shape (env, this) matches the
			// signature "()V".
			if (cb_finalize == null)
				cb_finalize = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Finalize);
			return cb_finalize;
		}

		static void n_Finalize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.HapticContentSDK __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a call from Java to the virtual .NET Finalize, so a subclass override runs.
			__this.Finalize ();
		}
#pragma warning restore 0169

		static IntPtr id_finalize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='finalize' and count(parameter)=0]"
		[Register ("finalize", "()V", "GetFinalizeHandler")]
		public virtual unsafe void Finalize ()
		{
			// Cached ID for finalize. Like the other virtual wrapper, it is used only when the
			// object is exactly this type.
			if (id_finalize == IntPtr.Zero)
				id_finalize = JNIEnv.GetMethodID (class_ref, "finalize", "()V");
			try {
				// Applies the same virtual-versus-nonvirtual choice as BБ04110411Б04110411, which
				// keeps a base call from inside an override from looping back into that override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_finalize);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "finalize", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for getSDKStatus, which returns an SDKStatus enum constant.
		/// </summary>
		static IntPtr id_getSDKStatus;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='getSDKStatus' and count(parameter)=0]"
		[Register ("getSDKStatus", "()Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;", "")]
		public HapticContentSDK.SDKStatus GetSDKStatus ()
		{
			if (id_getSDKStatus == IntPtr.Zero)
				id_getSDKStatus = JNIEnv.GetMethodID (class_ref, "getSDKStatus", "()Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
			try {
				// Wraps the returned constant and passes on ownership of its local reference, so
				// nothing is left for the caller to free.
				return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (JNIEnv.CallObjectMethod (Handle, id_getSDKStatus), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for mute().
		/// </summary>
		static IntPtr id_mute;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='mute' and count(parameter)=0]"
		[Register ("mute", "()I", "")]
		public unsafe int Mute ()
		{
			if (id_mute == IntPtr.Zero)
				id_mute = JNIEnv.GetMethodID (class_ref, "mute", "()I");
			try {
				// Calls mute() on this instance and returns its int result unchanged.
				return JNIEnv.CallIntMethod  (Handle, id_mute);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for openHaptics. Because the method is abstract here, this
		/// callback is the route by which Java reaches a subclass's implementation.
		/// </summary>
		static Delegate cb_openHaptics_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOpenHaptics_Ljava_lang_String_Handler ()
		{
			// Built once. Its shape (env, this, string ref) → int matches "(Ljava/lang/String;)I".
			if (cb_openHaptics_Ljava_lang_String_ == null)
				cb_openHaptics_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_OpenHaptics_Ljava_lang_String_);
			return cb_openHaptics_Ljava_lang_String_;
		}

		static int n_OpenHaptics_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the .NET subclass instance behind the Java receiver without taking over its
			// reference.
			global::Com.Immersion.Hapticmediasdk.HapticContentSDK __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string. DoNotTransfer is used because native_p0
			// still belongs to the JNI caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass's OpenHaptics and hands its int result back to Java.
			int __ret = __this.OpenHaptics (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='openHaptics' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("openHaptics", "(Ljava/lang/String;)I", "GetOpenHaptics_Ljava_lang_String_Handler")]
		public abstract int OpenHaptics (string p0);

		/// <summary>
		/// Cached ID for pause().
		/// </summary>
		static IntPtr id_pause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()I", "")]
		public unsafe int Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()I");
			try {
				// Calls pause() on this object and returns its int result.
				return JNIEnv.CallIntMethod  (Handle, id_pause);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for play().
		/// </summary>
		static IntPtr id_play;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='play' and count(parameter)=0]"
		[Register ("play", "()I", "")]
		public unsafe int Play ()
		{
			if (id_play == IntPtr.Zero)
				id_play = JNIEnv.GetMethodID (class_ref, "play", "()I");
			try {
				// Calls play() on the Java instance and returns its result without changing it.
				return JNIEnv.CallIntMethod  (Handle, id_play);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for resume().
		/// </summary>
		static IntPtr id_resume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()I", "")]
		public unsafe int Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()I");
			try {
				// Calls resume() on this object and returns its int result.
				return JNIEnv.CallIntMethod  (Handle, id_resume);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for seek(int).
		/// </summary>
		static IntPtr id_seek_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='seek' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("seek", "(I)I", "")]
		public unsafe int Seek (int p0)
		{
			if (id_seek_I == IntPtr.Zero)
				id_seek_I = JNIEnv.GetMethodID (class_ref, "seek", "(I)I");
			try {
				// Packs the single argument. JValue(int) fills the int slot that the "(I)I"
				// signature expects.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Calls seek on this instance with p0 and returns the Java int result.
				return JNIEnv.CallIntMethod  (Handle, id_seek_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for stop().
		/// </summary>
		static IntPtr id_stop;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()I", "")]
		public unsafe int Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()I");
			try {
				// Calls stop() on this object and returns its int result.
				return JNIEnv.CallIntMethod  (Handle, id_stop);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for unmute().
		/// </summary>
		static IntPtr id_unmute;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='unmute' and count(parameter)=0]"
		[Register ("unmute", "()I", "")]
		public unsafe int Unmute ()
		{
			if (id_unmute == IntPtr.Zero)
				id_unmute = JNIEnv.GetMethodID (class_ref, "unmute", "()I");
			try {
				// Calls unmute() on the Java instance and returns its result unchanged.
				return JNIEnv.CallIntMethod  (Handle, id_unmute);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for update(long). The "J" in its signature means a Java long.
		/// </summary>
		static IntPtr id_update_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK']/method[@name='update' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("update", "(J)I", "")]
		public unsafe int Update (long p0)
		{
			if (id_update_J == IntPtr.Zero)
				id_update_J = JNIEnv.GetMethodID (class_ref, "update", "(J)I");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue(long) fills the 64-bit slot that "(J)I" expects, so a value such as
				// 5000000000 passes through without being cut to 32 bits.
				__args [0] = new JValue (p0);
				// Calls update on this instance and returns its int result.
				return JNIEnv.CallIntMethod  (Handle, id_update_J, __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']"
		[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/HapticContentSDK$SDKStatus", DoNotGenerateAcw=true)]
		public sealed class SDKStatus : global::Java.Lang.Enum {

			/// <summary>
			/// SDKStatus wraps the nested Java enum. Its constants are exposed as read-only static
			/// properties, each with a cached field ID like this one.
			/// </summary>
			static IntPtr DISPOSED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='DISPOSED']"
			[Register ("DISPOSED")]
			public static global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus Disposed {
				get {
					// The field type is the enum class itself, and the lookup runs against
					// SDKStatus's own class_ref.
					if (DISPOSED_jfieldId == IntPtr.Zero)
						DISPOSED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISPOSED", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
					// Fetches the constant from Java on each access, so every read makes a JNI
					// call.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DISPOSED_jfieldId);
					// Wraps the constant and takes ownership of the local reference, so the getter
					// leaves none behind.
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID for the INITIALIZED constant.
			/// </summary>
			static IntPtr INITIALIZED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='INITIALIZED']"
			[Register ("INITIALIZED")]
			public static global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus Initialized {
				get {
					if (INITIALIZED_jfieldId == IntPtr.Zero)
						INITIALIZED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INITIALIZED", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
					// Fetches the INITIALIZED constant from the Java enum class on each read.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INITIALIZED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID for the NOT_INITIALIZED constant.
			/// </summary>
			static IntPtr NOT_INITIALIZED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='NOT_INITIALIZED']"
			[Register ("NOT_INITIALIZED")]
			public static global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus NotInitialized {
				get {
					if (NOT_INITIALIZED_jfieldId == IntPtr.Zero)
						NOT_INITIALIZED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_INITIALIZED", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
					// Fetches the constant through the nested class reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_INITIALIZED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID for the PAUSED constant.
			/// </summary>
			static IntPtr PAUSED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='PAUSED']"
			[Register ("PAUSED")]
			public static global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus Paused {
				get {
					if (PAUSED_jfieldId == IntPtr.Zero)
						PAUSED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAUSED", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PAUSED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID for PAUSED_DUE_TO_BUFFERING.
			/// </summary>
			static IntPtr PAUSED_DUE_TO_BUFFERING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='PAUSED_DUE_TO_BUFFERING']"
			[Register ("PAUSED_DUE_TO_BUFFERING")]
			public static global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus PausedDueToBuffering {
				get {
					if (PAUSED_DUE_TO_BUFFERING_jfieldId == IntPtr.Zero)
						PAUSED_DUE_TO_BUFFERING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAUSED_DUE_TO_BUFFERING", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PAUSED_DUE_TO_BUFFERING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID for PAUSED_DUE_TO_TIMEOUT.
			/// </summary>
			static IntPtr PAUSED_DUE_TO_TIMEOUT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='PAUSED_DUE_TO_TIMEOUT']"
			[Register ("PAUSED_DUE_TO_TIMEOUT")]
			public static global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus PausedDueToTimeout {
				get {
					if (PAUSED_DUE_TO_TIMEOUT_jfieldId == IntPtr.Zero)
						PAUSED_DUE_TO_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAUSED_DUE_TO_TIMEOUT", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PAUSED_DUE_TO_TIMEOUT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID for the PLAYING constant.
			/// </summary>
			static IntPtr PLAYING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='PLAYING']"
			[Register ("PLAYING")]
			public static global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus Playing {
				get {
					if (PLAYING_jfieldId == IntPtr.Zero)
						PLAYING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLAYING", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PLAYING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID for the STOPPED constant.
			/// </summary>
			static IntPtr STOPPED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='STOPPED']"
			[Register ("STOPPED")]
			public static global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus Stopped {
				get {
					if (STOPPED_jfieldId == IntPtr.Zero)
						STOPPED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STOPPED", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STOPPED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID for STOPPED_DUE_TO_ERROR.
			/// </summary>
			static IntPtr STOPPED_DUE_TO_ERROR_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='STOPPED_DUE_TO_ERROR']"
			[Register ("STOPPED_DUE_TO_ERROR")]
			public static global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus StoppedDueToError {
				get {
					if (STOPPED_DUE_TO_ERROR_jfieldId == IntPtr.Zero)
						STOPPED_DUE_TO_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STOPPED_DUE_TO_ERROR", "Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
					// Reads the last enum constant exposed here. Like the others, it has a getter
					// only.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STOPPED_DUE_TO_ERROR_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID for a static int field on the nested enum class rather than on the outer
			/// class.
			/// </summary>
			static IntPtr b04170417ЗЗЗЗ_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='b04170417ЗЗЗЗ']"
			[Register ("b04170417ЗЗЗЗ")]
			public static int B04170417ЗЗЗЗ {
				get {
					if (b04170417ЗЗЗЗ_jfieldId == IntPtr.Zero)
						b04170417ЗЗЗЗ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04170417ЗЗЗЗ", "I");
					// Reads the value through SDKStatus's class_ref, not through
					// HapticContentSDK's.
					return JNIEnv.GetStaticIntField (class_ref, b04170417ЗЗЗЗ_jfieldId);
				}
				set {
					if (b04170417ЗЗЗЗ_jfieldId == IntPtr.Zero)
						b04170417ЗЗЗЗ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04170417ЗЗЗЗ", "I");
					try {
						// Writes straight into the enum class's Java static field.
						JNIEnv.SetStaticField (class_ref, b04170417ЗЗЗЗ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached ID for another static int field on SDKStatus.
			/// </summary>
			static IntPtr b0417ЗЗЗЗЗ_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='b0417ЗЗЗЗЗ']"
			[Register ("b0417ЗЗЗЗЗ")]
			public static int B0417ЗЗЗЗЗ {
				get {
					if (b0417ЗЗЗЗЗ_jfieldId == IntPtr.Zero)
						b0417ЗЗЗЗЗ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0417ЗЗЗЗЗ", "I");
					// Reads the current Java value on every access.
					return JNIEnv.GetStaticIntField (class_ref, b0417ЗЗЗЗЗ_jfieldId);
				}
				set {
					if (b0417ЗЗЗЗЗ_jfieldId == IntPtr.Zero)
						b0417ЗЗЗЗЗ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0417ЗЗЗЗЗ", "I");
					try {
						JNIEnv.SetStaticField (class_ref, b0417ЗЗЗЗЗ_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached ID for a further static int field of the enum class.
			/// </summary>
			static IntPtr b044Aъ044A044A044A044A_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='b044Aъ044A044A044A044A']"
			[Register ("b044Aъ044A044A044A044A")]
			public static int B044Aъ044A044A044A044A {
				get {
					if (b044Aъ044A044A044A044A_jfieldId == IntPtr.Zero)
						b044Aъ044A044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Aъ044A044A044A044A", "I");
					// The value is read from Java on each get, with nothing kept on the .NET side.
					return JNIEnv.GetStaticIntField (class_ref, b044Aъ044A044A044A044A_jfieldId);
				}
				set {
					if (b044Aъ044A044A044A044A_jfieldId == IntPtr.Zero)
						b044Aъ044A044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Aъ044A044A044A044A", "I");
					try {
						JNIEnv.SetStaticField (class_ref, b044Aъ044A044A044A044A_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached ID for the last static int field of SDKStatus.
			/// </summary>
			static IntPtr bъ044A044A044A044A044A_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/field[@name='bъ044A044A044A044A044A']"
			[Register ("bъ044A044A044A044A044A")]
			public static int Bъ044A044A044A044A044A {
				get {
					if (bъ044A044A044A044A044A_jfieldId == IntPtr.Zero)
						bъ044A044A044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъ044A044A044A044A044A", "I");
					return JNIEnv.GetStaticIntField (class_ref, bъ044A044A044A044A044A_jfieldId);
				}
				set {
					if (bъ044A044A044A044A044A_jfieldId == IntPtr.Zero)
						bъ044A044A044A044A044A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъ044A044A044A044A044A", "I");
					try {
						// Writes through to Java immediately.
						JNIEnv.SetStaticField (class_ref, bъ044A044A044A044A044A_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cache for the SDKStatus class reference. It is separate from the outer class's
			/// java_class_handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// The new modifier hides the inherited class_ref. Inside SDKStatus, unqualified
			/// class_ref therefore names this property, so every lookup above targets
			/// HapticContentSDK$SDKStatus.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/immersion/hapticmediasdk/HapticContentSDK$SDKStatus", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				// Points the threshold at the enum class, mirroring the outer class.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (HapticContentSDK.SDKStatus); }
			}

			/// <summary>
			/// Internal, so only this assembly's runtime can wrap existing Java constants. .NET
			/// code cannot create new enum values.
			/// </summary>
			internal SDKStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID for a static int method on the enum class.
			/// </summary>
			static IntPtr id_b0417З0417ЗЗЗ;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/method[@name='b0417З0417ЗЗЗ' and count(parameter)=0]"
			[Register ("b0417З0417ЗЗЗ", "()I", "")]
			public static unsafe int B0417З0417ЗЗЗ ()
			{
				if (id_b0417З0417ЗЗЗ == IntPtr.Zero)
					id_b0417З0417ЗЗЗ = JNIEnv.GetStaticMethodID (class_ref, "b0417З0417ЗЗЗ", "()I");
				try {
					// Calls the method statically through SDKStatus's class_ref and returns its
					// result.
					return JNIEnv.CallStaticIntMethod  (class_ref, id_b0417З0417ЗЗЗ);
				} finally {
				}
			}

			/// <summary>
			/// Cached ID for another static int method of SDKStatus.
			/// </summary>
			static IntPtr id_bЗ0417ЗЗЗЗ;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/method[@name='bЗ0417ЗЗЗЗ' and count(parameter)=0]"
			[Register ("bЗ0417ЗЗЗЗ", "()I", "")]
			public static unsafe int BЗ0417ЗЗЗЗ ()
			{
				if (id_bЗ0417ЗЗЗЗ == IntPtr.Zero)
					id_bЗ0417ЗЗЗЗ = JNIEnv.GetStaticMethodID (class_ref, "bЗ0417ЗЗЗЗ", "()I");
				try {
					// Makes a static call with no arguments and returns the int unchanged.
					return JNIEnv.CallStaticIntMethod  (class_ref, id_bЗ0417ЗЗЗЗ);
				} finally {
				}
			}

			/// <summary>
			/// Cached ID for the third static int method of SDKStatus.
			/// </summary>
			static IntPtr id_bЗЗ0417ЗЗЗ;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/method[@name='bЗЗ0417ЗЗЗ' and count(parameter)=0]"
			[Register ("bЗЗ0417ЗЗЗ", "()I", "")]
			public static unsafe int BЗЗ0417ЗЗЗ ()
			{
				if (id_bЗЗ0417ЗЗЗ == IntPtr.Zero)
					id_bЗЗ0417ЗЗЗ = JNIEnv.GetStaticMethodID (class_ref, "bЗЗ0417ЗЗЗ", "()I");
				try {
					// Returns the Java int result directly.
					return JNIEnv.CallStaticIntMethod  (class_ref, id_bЗЗ0417ЗЗЗ);
				} finally {
				}
			}

			/// <summary>
			/// Cached ID for the enum's valueOf(String).
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;", "")]
			public static unsafe global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
				// Copies p0 into a new Java string local reference, which the call below needs as
				// its argument.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Java enum valueOf matches constant names exactly, so "PLAYING" resolves to
					// Playing while "playing" is rejected by Java, and that failure comes back
					// through this call.
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the string reference in finally, whether valueOf returns or throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached ID for valueOfCaseInsensitive(String), a static method on the Java enum.
			/// </summary>
			static IntPtr id_valueOfCaseInsensitive_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/method[@name='valueOfCaseInsensitive' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOfCaseInsensitive", "(Ljava/lang/String;)Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;", "")]
			public static unsafe global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus ValueOfCaseInsensitive (string p0)
			{
				if (id_valueOfCaseInsensitive_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOfCaseInsensitive_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOfCaseInsensitive", "(Ljava/lang/String;)Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
				// Creates the Java string argument as a local reference, as ValueOf does.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Wraps the constant that Java returns and takes over its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOfCaseInsensitive_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the argument string on every path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached ID for the enum's values().
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='HapticContentSDK.SDKStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;", "")]
			public static unsafe global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
				try {
					// GetArray copies the returned Java array into a .NET SDKStatus[] and releases
					// the array's local reference. The order follows the constants' declaration
					// order in Java.
					return (global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus));
				} finally {
				}
			}
		}

	}
}
