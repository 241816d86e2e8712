/*
 * Exposes a Java media controller class to managed code through JNI: each member resolves its JNI
 * ID once into a static field, then reads, writes or calls through the Java object held in Handle
 * or through the class reference. Instance members can be overridden by managed subclasses; for
 * each one, a connector method builds a delegate that the runtime registers as the Java method's
 * native body, and the n_ method it wraps maps the incoming JNI pointers to managed objects and
 * calls the managed override. Instance calls use virtual dispatch when the object is exactly this
 * type and nonvirtual dispatch on this Java class otherwise. Static int fields and static int
 * methods go straight to the class reference. A managed object needs a Java peer, from the public
 * constructor or from wrapping an existing reference, before any instance member is used.
 */
using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Controllers {
	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java wrapper class for this type, because
	/// the Java class at this path already exists; the runtime maps this managed type to that path.
	/// </summary>
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/controllers/MediaController", DoNotGenerateAcw=true)]
	public class MediaController : global::Java.Lang.Object {
		/// <summary>
		/// Binds a static Java int field of this name; reads and writes go to the Java class
		/// itself, so managed and Java code see one shared value.
		/// </summary>
		[Register ("b04460446ццц0446")]
		public static int B04460446ццц0446 {
			get {
				// The field ID is looked up on first use and kept in the static field below;
				// IntPtr.Zero marks it as unresolved. The getter and setter share that cache, so
				// whichever runs first does the lookup. "I" is the JNI type code for a Java int.
				if (b04460446ццц0446_jfieldId == IntPtr.Zero)
					b04460446ццц0446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04460446ццц0446", "I");
				// Reads the value from Java on every access; apart from the field ID, nothing is
				// cached on the managed side.
				return JNIEnv.GetStaticIntField (class_ref, b04460446ццц0446_jfieldId);
			}

			set {
				// Same lazy lookup as the getter; after either accessor has run once, this check
				// is skipped.
				if (b04460446ццц0446_jfieldId == IntPtr.Zero)
					b04460446ццц0446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04460446ццц0446", "I");
				// The write happens in Java at once, so any later read from either side sees the
				// new value.
				JNIEnv.SetStaticField (class_ref, b04460446ццц0446_jfieldId, value);
			}
		}
		/// <summary>
		/// Cached JNI field ID; a field ID stays valid while its class is loaded, so one lookup
		/// serves every later access.
		/// </summary>
		static IntPtr b04460446ццц0446_jfieldId;

		/// <summary>
		/// Same binding pattern as the field above, tied to the Java static int of this name and
		/// using its own cached ID.
		/// </summary>
		[Register ("b0446ц0446цц0446")]
		public static int B0446ц0446цц0446 {
			get {
				if (b0446ц0446цц0446_jfieldId == IntPtr.Zero)
					b0446ц0446цц0446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц0446цц0446", "I");
				return JNIEnv.GetStaticIntField (class_ref, b0446ц0446цц0446_jfieldId);
			}

			set {
				if (b0446ц0446цц0446_jfieldId == IntPtr.Zero)
					b0446ц0446цц0446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц0446цц0446", "I");
				JNIEnv.SetStaticField (class_ref, b0446ц0446цц0446_jfieldId, value);
			}
		}
		/// <summary>
		/// Cached field ID for the property above, shared by its getter and setter.
		/// </summary>
		static IntPtr b0446ц0446цц0446_jfieldId;

		/// <summary>
		/// Another static Java int field, bound the same way with a separate cached ID.
		/// </summary>
		[Register ("bц04460446цц0446")]
		public static int Bц04460446цц0446 {
			get {
				if (bц04460446цц0446_jfieldId == IntPtr.Zero)
					bц04460446цц0446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц04460446цц0446", "I");
				return JNIEnv.GetStaticIntField (class_ref, bц04460446цц0446_jfieldId);
			}

			set {
				if (bц04460446цц0446_jfieldId == IntPtr.Zero)
					bц04460446цц0446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц04460446цц0446", "I");
				JNIEnv.SetStaticField (class_ref, bц04460446цц0446_jfieldId, value);
			}
		}
		/// <summary>
		/// Cached field ID for the property above, shared by its getter and setter.
		/// </summary>
		static IntPtr bц04460446цц0446_jfieldId;

		/// <summary>
		/// Last of the bound static int fields; like the others, it has no managed copy of its
		/// value.
		/// </summary>
		[Register ("bцц0446цц0446")]
		public static int Bцц0446цц0446 {
			get {
				if (bцц0446цц0446_jfieldId == IntPtr.Zero)
					bцц0446цц0446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bцц0446цц0446", "I");
				return JNIEnv.GetStaticIntField (class_ref, bцц0446цц0446_jfieldId);
			}

			set {
				if (bцц0446цц0446_jfieldId == IntPtr.Zero)
					bцц0446цц0446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bцц0446цц0446", "I");
				JNIEnv.SetStaticField (class_ref, bцц0446цц0446_jfieldId, value);
			}
		}
		/// <summary>
		/// Cached field ID for the property above; zero until one of its accessors runs.
		/// </summary>
		static IntPtr bцц0446цц0446_jfieldId;

		/// <summary>
		/// Cached method ID for the two-argument Java constructor; only the exact-type path in the
		/// public constructor uses it.
		/// </summary>
		static IntPtr id_ctor_Landroid_os_Looper_Lcom_immersion_hapticmediasdk_MediaTaskManager_;

		/// <summary>
		/// Holds the class reference found by class_ref. It is passed by ref, so FindClass fills it
		/// on the first call and returns it afterwards. The new modifier hides the base class
		/// member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;

		[global::System.Diagnostics.DebuggerHiddenAttribute ()]
		internal new static IntPtr class_ref {
			get {
				// Every field, method and constructor ID in this class is resolved against this
				// class reference.
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/controllers/MediaController", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// The nonvirtual calls below pass this class, so Java runs this class's own method body
		/// and not an override from a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each instance member compares this with GetType(); equality means the object is a plain
		/// MediaController, so ordinary virtual calls are used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MediaController); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected MediaController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/constructor[@name='MediaController' and count(parameter)=2 and parameter[1][@type='android.os.Looper'] and parameter[2][@type='com.immersion.hapticmediasdk.MediaTaskManager']]"
		[Register (".ctor", "(Landroid/os/Looper;Lcom/immersion/hapticmediasdk/MediaTaskManager;)V", "")]
		public unsafe MediaController (global::Android.OS.Looper p0, global::Com.Immersion.Hapticmediasdk.MediaTaskManager p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call above leaves Handle zero. A non-zero Handle here means a Java peer was
			// already attached while this object was being built, so the constructor returns
			// without making a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Both arguments go to Java in a two-slot JValue array on the stack, holding the
				// Java references of p0 and p1 in the order of the signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// A managed subclass has its own Java class, so the object must be created from
				// GetType(); the signature string selects that class's constructor with the same
				// two parameters.
				if (GetType () != typeof (MediaController)) {
					// Creation takes two steps. StartCreateInstance allocates the Java object and
					// SetHandle takes over the returned local reference, so the managed wrapper is
					// registered before FinishCreateInstance runs the Java constructor with the
					// same arguments. Callbacks made from inside that constructor can therefore
					// reach this managed object.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Looper;Lcom/immersion/hapticmediasdk/MediaTaskManager;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Looper;Lcom/immersion/hapticmediasdk/MediaTaskManager;)V", __args);
					// The subclass path ends here; the cached constructor ID below belongs to this
					// class and is not used for a subclass's Java class.
					return;
				}

				// For the exact type, the constructor ID is resolved once against class_ref.
				// "<init>" is the JNI name for a constructor, and the trailing V is the void
				// return every constructor has.
				if (id_ctor_Landroid_os_Looper_Lcom_immersion_hapticmediasdk_MediaTaskManager_ == IntPtr.Zero)
					id_ctor_Landroid_os_Looper_Lcom_immersion_hapticmediasdk_MediaTaskManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Looper;Lcom/immersion/hapticmediasdk/MediaTaskManager;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Looper_Lcom_immersion_hapticmediasdk_MediaTaskManager_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated just above, again after
				// SetHandle has attached it to this wrapper.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Looper_Lcom_immersion_hapticmediasdk_MediaTaskManager_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cached for the life of the process; holding it in a static field also keeps it
		/// from being collected while Java can still call through it.
		/// </summary>
		static Delegate cb_getControlHandler;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of ControlHandler; the runtime calls it when a
		/// managed subclass overrides the property, to get the native body for getControlHandler.
		/// </summary>
		static Delegate GetGetControlHandlerHandler ()
		{
			// Created once. JNINativeWrapper wraps n_GetControlHandler so that a managed exception
			// thrown inside it is handled at the JNI boundary and does not unwind through native
			// frames.
			if (cb_getControlHandler == null)
				cb_getControlHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetControlHandler);
			return cb_getControlHandler;
		}

		/// <summary>
		/// Entry point Java calls. native__this is the Java object, mapped to its managed wrapper
		/// with DoNotTransfer because the reference belongs to the caller.
		/// </summary>
		static IntPtr n_GetControlHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference for the returned Handler, and Java
			// owns that reference from then on.
			return JNIEnv.ToLocalJniHandle (__this.ControlHandler);
		}
#pragma warning restore 0169

		static IntPtr id_getControlHandler;
		/// <summary>
		/// Returns the Java Handler wrapped as a managed object; TransferLocalRef lets the wrapper
		/// take over the local reference returned by the call.
		/// </summary>
		public virtual unsafe global::Android.OS.Handler ControlHandler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='getControlHandler' and count(parameter)=0]"
			[Register ("getControlHandler", "()Landroid/os/Handler;", "GetGetControlHandlerHandler")]
			get {
				if (id_getControlHandler == IntPtr.Zero)
					id_getControlHandler = JNIEnv.GetMethodID (class_ref, "getControlHandler", "()Landroid/os/Handler;");
				try {

					// For a subclass, a virtual call would reach the subclass's Java override,
					// which calls back into the managed override and can recurse. The nonvirtual
					// call runs this class's Java body instead, and it looks up the method ID on
					// every call instead of caching it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallObjectMethod (Handle, id_getControlHandler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getControlHandler", "()Landroid/os/Handler;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getCurrentPosition native body, used only when a managed
		/// subclass overrides CurrentPosition.
		/// </summary>
		static Delegate cb_getCurrentPosition;
#pragma warning disable 0169
		static Delegate GetGetCurrentPositionHandler ()
		{
			if (cb_getCurrentPosition == null)
				cb_getCurrentPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentPosition);
			return cb_getCurrentPosition;
		}

		static int n_GetCurrentPosition (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java object to its managed wrapper; the int result then goes back to Java
			// as a plain value with no reference handling.
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentPosition;
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentPosition;
		/// <summary>
		/// Position as a Java int; "()I" means no arguments and an int result.
		/// </summary>
		public virtual unsafe int CurrentPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='getCurrentPosition' and count(parameter)=0]"
			[Register ("getCurrentPosition", "()I", "GetGetCurrentPositionHandler")]
			get {
				if (id_getCurrentPosition == IntPtr.Zero)
					id_getCurrentPosition = JNIEnv.GetMethodID (class_ref, "getCurrentPosition", "()I");
				try {

					// Same dispatch rule as ControlHandler: virtual for the exact type, nonvirtual
					// on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCurrentPosition);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentPosition", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the isPlaying native body.
		/// </summary>
		static Delegate cb_isPlaying;
#pragma warning disable 0169
		static Delegate GetIsPlayingHandler ()
		{
			if (cb_isPlaying == null)
				cb_isPlaying = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPlaying);
			return cb_isPlaying;
		}

		static bool n_IsPlaying (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed bool result is marshaled back to Java as a boolean.
			return __this.IsPlaying;
		}
#pragma warning restore 0169

		static IntPtr id_isPlaying;
		/// <summary>
		/// "()Z" is a Java boolean result, which arrives here as a bool.
		/// </summary>
		public virtual unsafe bool IsPlaying {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='isPlaying' and count(parameter)=0]"
			[Register ("isPlaying", "()Z", "GetIsPlayingHandler")]
			get {
				if (id_isPlaying == IntPtr.Zero)
					id_isPlaying = JNIEnv.GetMethodID (class_ref, "isPlaying", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isPlaying);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPlaying", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getReferenceTimeForCurrentPosition native body.
		/// </summary>
		static Delegate cb_getReferenceTimeForCurrentPosition;
#pragma warning disable 0169
		static Delegate GetGetReferenceTimeForCurrentPositionHandler ()
		{
			if (cb_getReferenceTimeForCurrentPosition == null)
				cb_getReferenceTimeForCurrentPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetReferenceTimeForCurrentPosition);
			return cb_getReferenceTimeForCurrentPosition;
		}

		static long n_GetReferenceTimeForCurrentPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReferenceTimeForCurrentPosition;
		}
#pragma warning restore 0169

		static IntPtr id_getReferenceTimeForCurrentPosition;
		/// <summary>
		/// "()J" is a Java long, so the full 64-bit value reaches the managed long without being
		/// cut to int range.
		/// </summary>
		public virtual unsafe long ReferenceTimeForCurrentPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='getReferenceTimeForCurrentPosition' and count(parameter)=0]"
			[Register ("getReferenceTimeForCurrentPosition", "()J", "GetGetReferenceTimeForCurrentPositionHandler")]
			get {
				if (id_getReferenceTimeForCurrentPosition == IntPtr.Zero)
					id_getReferenceTimeForCurrentPosition = JNIEnv.GetMethodID (class_ref, "getReferenceTimeForCurrentPosition", "()J");
				try {

					// Plain CallLongMethod for the exact type; subclasses get the nonvirtual form
					// so this class's Java body runs.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getReferenceTimeForCurrentPosition);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReferenceTimeForCurrentPosition", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Static method ID, resolved on the first call and reused afterwards.
		/// </summary>
		static IntPtr id_b044604460446цц0446;
		/// <summary>
		/// Static Java method with no arguments and an int result. The empty connector string means
		/// managed code cannot override it, so there is no virtual or nonvirtual choice and no n_
		/// callback.
		/// </summary>
		[Register ("b044604460446цц0446", "()I", "")]
		public static unsafe int B044604460446цц0446 ()
		{
			if (id_b044604460446цц0446 == IntPtr.Zero)
				id_b044604460446цц0446 = JNIEnv.GetStaticMethodID (class_ref, "b044604460446цц0446", "()I");
			try {
				// The result from Java is returned unchanged.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b044604460446цц0446);
			} finally {
			}
		}

		/// <summary>
		/// Another static no-argument int method, bound the same way with its own cached ID.
		/// </summary>
		static IntPtr id_b04460446ц0446ц0446;
		[Register ("b04460446ц0446ц0446", "()I", "")]
		public static unsafe int B04460446ц0446ц0446 ()
		{
			if (id_b04460446ц0446ц0446 == IntPtr.Zero)
				id_b04460446ц0446ц0446 = JNIEnv.GetStaticMethodID (class_ref, "b04460446ц0446ц0446", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b04460446ц0446ц0446);
			} finally {
			}
		}

		/// <summary>
		/// A third static no-argument int method, with its own cached ID.
		/// </summary>
		static IntPtr id_bц0446ц0446ц0446;
		[Register ("bц0446ц0446ц0446", "()I", "")]
		public static unsafe int Bц0446ц0446ц0446 ()
		{
			if (id_bц0446ц0446ц0446 == IntPtr.Zero)
				id_bц0446ц0446ц0446 = JNIEnv.GetStaticMethodID (class_ref, "bц0446ц0446ц0446", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bц0446ц0446ц0446);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the initHapticPlayback native body.
		/// </summary>
		static Delegate cb_initHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_;
#pragma warning disable 0169
		static Delegate GetInitHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_Handler ()
		{
			if (cb_initHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_ == null)
				cb_initHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_);
			return cb_initHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_;
		}

		static void n_InitHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is also mapped without taking ownership; a zero reference from Java
			// gives a null p0, which is passed on to the override as is.
			global::Com.Immersion.Hapticmediasdk.Controllers.HapticPlaybackThread p0 = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.HapticPlaybackThread> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitHapticPlayback (p0);
		}
#pragma warning restore 0169

		static IntPtr id_initHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='initHapticPlayback' and count(parameter)=1 and parameter[1][@type='com.immersion.hapticmediasdk.controllers.HapticPlaybackThread']]"
		[Register ("initHapticPlayback", "(Lcom/immersion/hapticmediasdk/controllers/HapticPlaybackThread;)V", "GetInitHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_Handler")]
		public virtual unsafe void InitHapticPlayback (global::Com.Immersion.Hapticmediasdk.Controllers.HapticPlaybackThread p0)
		{
			if (id_initHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_ == IntPtr.Zero)
				id_initHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_ = JNIEnv.GetMethodID (class_ref, "initHapticPlayback", "(Lcom/immersion/hapticmediasdk/controllers/HapticPlaybackThread;)V");
			try {
				// One JValue on the stack carries p0's Java reference. p0 stays referenced by the
				// parameter until the call returns, so that reference stays valid for the whole
				// call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same exact-type test as the other instance members; the nonvirtual branch passes
				// the same argument array.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_initHapticPlayback_Lcom_immersion_hapticmediasdk_controllers_HapticPlaybackThread_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initHapticPlayback", "(Lcom/immersion/hapticmediasdk/controllers/HapticPlaybackThread;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the onDestroy native body.
		/// </summary>
		static Delegate cb_onDestroy_Landroid_os_Handler_;
#pragma warning disable 0169
		static Delegate GetOnDestroy_Landroid_os_Handler_Handler ()
		{
			if (cb_onDestroy_Landroid_os_Handler_ == null)
				cb_onDestroy_Landroid_os_Handler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDestroy_Landroid_os_Handler_);
			return cb_onDestroy_Landroid_os_Handler_;
		}

		static void n_OnDestroy_Landroid_os_Handler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Handler argument is wrapped without taking over Java's reference, because the
			// caller still owns it.
			global::Android.OS.Handler p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onDestroy_Landroid_os_Handler_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='onDestroy' and count(parameter)=1 and parameter[1][@type='android.os.Handler']]"
		[Register ("onDestroy", "(Landroid/os/Handler;)V", "GetOnDestroy_Landroid_os_Handler_Handler")]
		public virtual unsafe void OnDestroy (global::Android.OS.Handler p0)
		{
			if (id_onDestroy_Landroid_os_Handler_ == IntPtr.Zero)
				id_onDestroy_Landroid_os_Handler_ = JNIEnv.GetMethodID (class_ref, "onDestroy", "(Landroid/os/Handler;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The Handler goes to Java as its Java reference in a one-slot argument array.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onDestroy_Landroid_os_Handler_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDestroy", "(Landroid/os/Handler;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the onPause native body.
		/// </summary>
		static Delegate cb_onPause;
#pragma warning disable 0169
		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_OnPause);
			return cb_onPause;
		}

		static int n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from the managed override is returned to Java unchanged.
			return __this.OnPause ();
		}
#pragma warning restore 0169

		static IntPtr id_onPause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()I", "GetOnPauseHandler")]
		public virtual unsafe int OnPause ()
		{
			// Resolved once. "()I" means no arguments and an int result; what the int means is
			// defined by the Java method.
			if (id_onPause == IntPtr.Zero)
				id_onPause = JNIEnv.GetMethodID (class_ref, "onPause", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_onPause);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPause", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the onPrepared native body.
		/// </summary>
		static Delegate cb_onPrepared;
#pragma warning disable 0169
		static Delegate GetOnPreparedHandler ()
		{
			if (cb_onPrepared == null)
				cb_onPrepared = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_OnPrepared);
			return cb_onPrepared;
		}

		static int n_OnPrepared (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnPrepared ();
		}
#pragma warning restore 0169

		static IntPtr id_onPrepared;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='onPrepared' and count(parameter)=0]"
		[Register ("onPrepared", "()I", "GetOnPreparedHandler")]
		public virtual unsafe int OnPrepared ()
		{
			// Same pattern as OnPause: no arguments, and the int result is returned from Java
			// unchanged.
			if (id_onPrepared == IntPtr.Zero)
				id_onPrepared = JNIEnv.GetMethodID (class_ref, "onPrepared", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_onPrepared);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPrepared", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the playbackStarted native body, which takes no arguments and
		/// returns nothing.
		/// </summary>
		static Delegate cb_playbackStarted;
#pragma warning disable 0169
		static Delegate GetPlaybackStartedHandler ()
		{
			if (cb_playbackStarted == null)
				cb_playbackStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PlaybackStarted);
			return cb_playbackStarted;
		}

		static void n_PlaybackStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PlaybackStarted ();
		}
#pragma warning restore 0169

		static IntPtr id_playbackStarted;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='playbackStarted' and count(parameter)=0]"
		[Register ("playbackStarted", "()V", "GetPlaybackStartedHandler")]
		public virtual unsafe void PlaybackStarted ()
		{
			if (id_playbackStarted == IntPtr.Zero)
				id_playbackStarted = JNIEnv.GetMethodID (class_ref, "playbackStarted", "()V");
			try {

				// Neither call takes an argument array, because the signature "()V" has no
				// parameters.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_playbackStarted);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "playbackStarted", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the prepareHapticPlayback native body.
		/// </summary>
		static Delegate cb_prepareHapticPlayback;
#pragma warning disable 0169
		static Delegate GetPrepareHapticPlaybackHandler ()
		{
			if (cb_prepareHapticPlayback == null)
				cb_prepareHapticPlayback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_PrepareHapticPlayback);
			return cb_prepareHapticPlayback;
		}

		static int n_PrepareHapticPlayback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PrepareHapticPlayback ();
		}
#pragma warning restore 0169

		static IntPtr id_prepareHapticPlayback;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='prepareHapticPlayback' and count(parameter)=0]"
		[Register ("prepareHapticPlayback", "()I", "GetPrepareHapticPlaybackHandler")]
		public virtual unsafe int PrepareHapticPlayback ()
		{
			// No arguments; the int returned by Java is passed back to the caller as is.
			if (id_prepareHapticPlayback == IntPtr.Zero)
				id_prepareHapticPlayback = JNIEnv.GetMethodID (class_ref, "prepareHapticPlayback", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_prepareHapticPlayback);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareHapticPlayback", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the seekTo native body, which takes one int.
		/// </summary>
		static Delegate cb_seekTo_I;
#pragma warning disable 0169
		static Delegate GetSeekTo_IHandler ()
		{
			if (cb_seekTo_I == null)
				cb_seekTo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SeekTo_I);
			return cb_seekTo_I;
		}

		static void n_SeekTo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int arrives from Java as a plain value and is passed to the override with no
			// conversion.
			__this.SeekTo (p0);
		}
#pragma warning restore 0169

		static IntPtr id_seekTo_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='seekTo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("seekTo", "(I)V", "GetSeekTo_IHandler")]
		public virtual unsafe void SeekTo (int p0)
		{
			if (id_seekTo_I == IntPtr.Zero)
				id_seekTo_I = JNIEnv.GetMethodID (class_ref, "seekTo", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// For example, SeekTo(1500) stores 1500 in __args[0], and Java receives 1500 as
				// the int parameter of seekTo, signature "(I)V".
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_seekTo_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "seekTo", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the setRequestBufferPosition native body.
		/// </summary>
		static Delegate cb_setRequestBufferPosition_I;
#pragma warning disable 0169
		static Delegate GetSetRequestBufferPosition_IHandler ()
		{
			if (cb_setRequestBufferPosition_I == null)
				cb_setRequestBufferPosition_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRequestBufferPosition_I);
			return cb_setRequestBufferPosition_I;
		}

		static void n_SetRequestBufferPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRequestBufferPosition (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setRequestBufferPosition_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='setRequestBufferPosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setRequestBufferPosition", "(I)V", "GetSetRequestBufferPosition_IHandler")]
		public virtual unsafe void SetRequestBufferPosition (int p0)
		{
			if (id_setRequestBufferPosition_I == IntPtr.Zero)
				id_setRequestBufferPosition_I = JNIEnv.GetMethodID (class_ref, "setRequestBufferPosition", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The int is copied into the single JValue slot, so nothing needs to stay alive
				// during the call.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRequestBufferPosition_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestBufferPosition", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the stopHapticPlayback native body.
		/// </summary>
		static Delegate cb_stopHapticPlayback;
#pragma warning disable 0169
		static Delegate GetStopHapticPlaybackHandler ()
		{
			if (cb_stopHapticPlayback == null)
				cb_stopHapticPlayback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_StopHapticPlayback);
			return cb_stopHapticPlayback;
		}

		static int n_StopHapticPlayback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StopHapticPlayback ();
		}
#pragma warning restore 0169

		static IntPtr id_stopHapticPlayback;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='stopHapticPlayback' and count(parameter)=0]"
		[Register ("stopHapticPlayback", "()I", "GetStopHapticPlaybackHandler")]
		public virtual unsafe int StopHapticPlayback ()
		{
			// No arguments, int result; this is resolved and dispatched the same way as
			// PrepareHapticPlayback.
			if (id_stopHapticPlayback == IntPtr.Zero)
				id_stopHapticPlayback = JNIEnv.GetMethodID (class_ref, "stopHapticPlayback", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_stopHapticPlayback);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopHapticPlayback", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the waitHapticStopped native body.
		/// </summary>
		static Delegate cb_waitHapticStopped;
#pragma warning disable 0169
		static Delegate GetWaitHapticStoppedHandler ()
		{
			if (cb_waitHapticStopped == null)
				cb_waitHapticStopped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WaitHapticStopped);
			return cb_waitHapticStopped;
		}

		static void n_WaitHapticStopped (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MediaController __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MediaController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WaitHapticStopped ();
		}
#pragma warning restore 0169

		static IntPtr id_waitHapticStopped;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MediaController']/method[@name='waitHapticStopped' and count(parameter)=0]"
		[Register ("waitHapticStopped", "()V", "GetWaitHapticStoppedHandler")]
		public virtual unsafe void WaitHapticStopped ()
		{
			// Resolved once; "()V" means no arguments and no result.
			if (id_waitHapticStopped == IntPtr.Zero)
				id_waitHapticStopped = JNIEnv.GetMethodID (class_ref, "waitHapticStopped", "()V");
			try {

				// The call runs on the calling thread and returns only when the Java method
				// returns.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_waitHapticStopped);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "waitHapticStopped", "()V"));
			} finally {
			}
		}

	}
}
