/*
 * Exposes the Java class HapticDownloadThread, a java.lang.Thread subclass, to C# through JNI, so
 * managed code can create it, read and write four static int fields, call three static int
 * methods, and call isFirstPacketReady, terminate and writeToFile on an instance. Each member
 * looks up its JNI field or method ID on first use and caches it in a static IntPtr, with
 * IntPtr.Zero meaning not yet looked up. Instance calls use a normal virtual JNI call for this
 * exact type, and a nonvirtual call against ThresholdClass for managed subclasses. The n_ methods
 * carry calls from Java back into managed overrides, through delegates that the Get…Handler
 * methods build once.
 */
using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Controllers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/controllers/HapticDownloadThread", DoNotGenerateAcw=true)]
	public class HapticDownloadThread : global::Java.Lang.Thread {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/field[@name='b04150415Е041504150415']"
		[Register ("b04150415\u0415041504150415")]
		public static int B04150415Е041504150415 {
			// Looks up the field ID by name with JNI type "I" (Java int) only while the cache is
			// still IntPtr.Zero, then reads the static value from the class that class_ref
			// resolves.
			get {
				if (b04150415Е041504150415_jfieldId == IntPtr.Zero)
					b04150415Е041504150415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04150415Е041504150415", "I");
				return JNIEnv.GetStaticIntField (class_ref, b04150415Е041504150415_jfieldId);
			}
			// Shares the getter's cached ID, so the lookup happens in whichever accessor runs
			// first; the value is written straight to the Java static field.
			set {
				if (b04150415Е041504150415_jfieldId == IntPtr.Zero)
					b04150415Е041504150415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04150415Е041504150415", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b04150415Е041504150415_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached JNI field ID for the property above; a static field, so one lookup serves every
		/// caller.
		/// </summary>
		static IntPtr b04150415Е041504150415_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/field[@name='b0415ЕЕ041504150415']"
		[Register ("b0415\u0415\u0415041504150415")]
		public static int B0415ЕЕ041504150415 {
			// Same cached lookup-then-read pattern as the first property; the lookup string must
			// name the Java field exactly or GetStaticFieldID cannot find it.
			get {
				if (b0415ЕЕ041504150415_jfieldId == IntPtr.Zero)
					b0415ЕЕ041504150415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0415\u0415\u0415041504150415", "I");
				return JNIEnv.GetStaticIntField (class_ref, b0415ЕЕ041504150415_jfieldId);
			}
			// Writes through the same cached ID that the getter uses.
			set {
				if (b0415ЕЕ041504150415_jfieldId == IntPtr.Zero)
					b0415ЕЕ041504150415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0415\u0415\u0415041504150415", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0415ЕЕ041504150415_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr b0415ЕЕ041504150415_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/field[@name='bЕ0415Е041504150415']"
		[Register ("b\u04150415\u0415041504150415")]
		public static int BЕ0415Е041504150415 {
			// Same pattern; the escaped lookup name here and in the setter must stay the same as
			// the name in the Register attribute.
			get {
				if (bЕ0415Е041504150415_jfieldId == IntPtr.Zero)
					bЕ0415Е041504150415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b\u04150415\u0415041504150415", "I");
				return JNIEnv.GetStaticIntField (class_ref, bЕ0415Е041504150415_jfieldId);
			}
			set {
				if (bЕ0415Е041504150415_jfieldId == IntPtr.Zero)
					bЕ0415Е041504150415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b\u04150415\u0415041504150415", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЕ0415Е041504150415_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bЕ0415Е041504150415_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/field[@name='bЕЕ0415041504150415']"
		[Register ("b\u0415\u04150415041504150415")]
		public static int BЕЕ0415041504150415 {
			// Same pattern as the fields above, with its own cached ID.
			get {
				if (bЕЕ0415041504150415_jfieldId == IntPtr.Zero)
					bЕЕ0415041504150415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b\u0415\u04150415041504150415", "I");
				return JNIEnv.GetStaticIntField (class_ref, bЕЕ0415041504150415_jfieldId);
			}
			set {
				if (bЕЕ0415041504150415_jfieldId == IntPtr.Zero)
					bЕЕ0415041504150415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b\u0415\u04150415041504150415", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЕЕ0415041504150415_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bЕЕ0415041504150415_jfieldId;

		/// <summary>
		/// Passed by ref to FindClass, which stores the class reference here and reuses it on later
		/// calls instead of resolving the class name again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/controllers/HapticDownloadThread", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType below, lets each instance method choose between a virtual
		/// call and a nonvirtual call on this exact Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HapticDownloadThread); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer states whether
		/// this wrapper takes ownership of javaReference.
		/// </summary>
		protected HapticDownloadThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_Landroid_os_Handler_ZLcom_immersion_hapticmediasdk_utils_FileManager_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/constructor[@name='HapticDownloadThread' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='boolean'] and parameter[4][@type='com.immersion.hapticmediasdk.utils.FileManager']]"
		[Register (".ctor", "(Ljava/lang/String;Landroid/os/Handler;ZLcom/immersion/hapticmediasdk/utils/FileManager;)V", "")]
		public unsafe HapticDownloadThread (string p0, global::Android.OS.Handler p1, bool p2, global::Com.Immersion.Hapticmediasdk.Utils.FileManager p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer already exists for this object, so the constructor returns without
			// creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a JNI local reference to a Java copy of p0; the finally block deletes it
			// whether or not construction succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Arguments must follow the constructor signature order: String, Handler, boolean,
				// FileManager.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// For a managed subclass, the Java object is created from the subclass's own type
				// so that Java calls reach its overrides; the cached constructor ID below is used
				// only for this exact class.
				if (GetType () != typeof (HapticDownloadThread)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Landroid/os/Handler;ZLcom/immersion/hapticmediasdk/utils/FileManager;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Landroid/os/Handler;ZLcom/immersion/hapticmediasdk/utils/FileManager;)V", __args);
					return;
				}

				// Looks up the constructor ID once; "<init>" is the JNI name for constructors.
				if (id_ctor_Ljava_lang_String_Landroid_os_Handler_ZLcom_immersion_hapticmediasdk_utils_FileManager_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Landroid_os_Handler_ZLcom_immersion_hapticmediasdk_utils_FileManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Landroid/os/Handler;ZLcom/immersion/hapticmediasdk/utils/FileManager;)V");
				// TransferLocalRef hands the new local reference to this object, which takes
				// ownership of it; FinishCreateInstance then runs the Java constructor with the
				// same arguments.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Landroid_os_Handler_ZLcom_immersion_hapticmediasdk_utils_FileManager_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Landroid_os_Handler_ZLcom_immersion_hapticmediasdk_utils_FileManager_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_isFirstPacketReady;
		static Delegate cb_isFirstPacketReady;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IsFirstPacketReady; builds the wrapping delegate on
		/// first request and returns the same one afterwards.
		/// </summary>
		static Delegate GetIsFirstPacketReadyHandler ()
		{
			if (cb_isFirstPacketReady == null)
				cb_isFirstPacketReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFirstPacketReady);
			return cb_isFirstPacketReady;
		}

		/// <summary>
		/// Entry point for Java calls: finds the managed wrapper for the Java "this" without taking
		/// ownership, then reads the virtual property so a C# override can supply the answer.
		/// </summary>
		static bool n_IsFirstPacketReady (IntPtr jnienv, IntPtr native__this)
		{
			Com.Immersion.Hapticmediasdk.Controllers.HapticDownloadThread __this = global::Java.Lang.Object.GetObject<Com.Immersion.Hapticmediasdk.Controllers.HapticDownloadThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFirstPacketReady;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsFirstPacketReady {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/method[@name='isFirstPacketReady' and count(parameter)=0]"
			[Register ("isFirstPacketReady", "()Z", "GetIsFirstPacketReadyHandler")]
			get {
				// Caches the ID of the no-argument method that returns a boolean ("()Z").
				if (id_isFirstPacketReady == IntPtr.Zero)
					id_isFirstPacketReady = JNIEnv.GetMethodID (class_ref, "isFirstPacketReady", "()Z");
				try {
					// For subclasses, the nonvirtual call runs this class's Java implementation,
					// so a subclass override is not reached again through Java. The ID for that
					// path is looked up on every call, not cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isFirstPacketReady);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFirstPacketReady", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cache for the static method ID below; its empty connector in Register means Java has no
		/// route back to managed code for it.
		/// </summary>
		static IntPtr id_b0415Е0415041504150415;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/method[@name='b0415Е0415041504150415' and count(parameter)=0]"
		[Register ("b0415\u04150415041504150415", "()I", "")]
		public static int B0415Е0415041504150415()
		{
			// Looks up the static no-argument method returning int ("()I") once, then calls it on
			// the class and returns its int.
			if (id_b0415Е0415041504150415 == IntPtr.Zero)
				id_b0415Е0415041504150415 = JNIEnv.GetStaticMethodID (class_ref, "b0415\u04150415041504150415", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b0415Е0415041504150415);
			} finally {
			}
		}

		static IntPtr id_b0427ЧЧЧЧЧ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/method[@name='b0427ЧЧЧЧЧ' and count(parameter)=0]"
		[Register ("b0427\u0427\u0427\u0427\u0427\u0427", "()I", "")]
		public static int B0427ЧЧЧЧЧ()
		{
			// Same cached static-call pattern as the method above, returning the Java int
			// unchanged.
			if (id_b0427ЧЧЧЧЧ == IntPtr.Zero)
				id_b0427ЧЧЧЧЧ = JNIEnv.GetStaticMethodID (class_ref, "b0427\u0427\u0427\u0427\u0427\u0427", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b0427ЧЧЧЧЧ);
			} finally {
			}
		}

		static IntPtr id_bЕ04150415041504150415;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/method[@name='bЕ04150415041504150415' and count(parameter)=0]"
		[Register ("b\u041504150415041504150415", "()I", "")]
		public static int BЕ04150415041504150415()
		{
			// Same cached static-call pattern; any Java exception surfaces through the JNI call,
			// since the finally block is empty.
			if (id_bЕ04150415041504150415 == IntPtr.Zero)
				id_bЕ04150415041504150415 = JNIEnv.GetStaticMethodID (class_ref, "b\u041504150415041504150415", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bЕ04150415041504150415);
			} finally {
			}
		}

		static IntPtr id_terminate;
		static Delegate cb_terminate;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Terminate; builds the Action delegate once and reuses
		/// it.
		/// </summary>
		static Delegate GetTerminateHandler ()
		{
			if (cb_terminate == null)
				cb_terminate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Terminate);
			return cb_terminate;
		}

		/// <summary>
		/// Called from Java: resolves the managed wrapper without taking ownership and runs the
		/// virtual Terminate, so an override is honoured.
		/// </summary>
		static void n_Terminate (IntPtr jnienv, IntPtr native__this)
		{
			Com.Immersion.Hapticmediasdk.Controllers.HapticDownloadThread __this = global::Java.Lang.Object.GetObject<Com.Immersion.Hapticmediasdk.Controllers.HapticDownloadThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Terminate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/method[@name='terminate' and count(parameter)=0]"
		[Register ("terminate", "()V", "GetTerminateHandler")]
		public virtual unsafe void Terminate ()
		{
			// Caches the ID of terminate, which takes no arguments and returns void.
			if (id_terminate == IntPtr.Zero)
				id_terminate = JNIEnv.GetMethodID (class_ref, "terminate", "()V");
			try {
				// Same choice between virtual and nonvirtual dispatch as IsFirstPacketReady, for
				// the same reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_terminate);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "terminate", "()V"));
			} finally {
			}
		}

		static IntPtr id_writeToFile_Ljava_io_InputStream_I;
		static Delegate cb_writeToFile_Ljava_io_InputStream_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on WriteToFile; builds the delegate for the
		/// (InputStream, int) to boolean signature once.
		/// </summary>
		static Delegate GetWriteToFile_Ljava_io_InputStream_IHandler ()
		{
			if (cb_writeToFile_Ljava_io_InputStream_I == null)
				cb_writeToFile_Ljava_io_InputStream_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_WriteToFile_Ljava_io_InputStream_I);
			return cb_writeToFile_Ljava_io_InputStream_I;
		}

		static bool n_WriteToFile_Ljava_io_InputStream_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			Com.Immersion.Hapticmediasdk.Controllers.HapticDownloadThread __this = global::Java.Lang.Object.GetObject<Com.Immersion.Hapticmediasdk.Controllers.HapticDownloadThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java InputStream as a .NET Stream without taking ownership, so the Java
			// side still owns the reference.
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.WriteToFile (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='HapticDownloadThread']/method[@name='writeToFile' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int']]"
		[Register ("writeToFile", "(Ljava/io/InputStream;I)Z", "GetWriteToFile_Ljava_io_InputStream_IHandler")]
		public virtual unsafe bool WriteToFile (global::System.IO.Stream p0, int p1)
		{
			// Caches the ID for writeToFile(InputStream, int) returning boolean.
			if (id_writeToFile_Ljava_io_InputStream_I == IntPtr.Zero)
				id_writeToFile_Ljava_io_InputStream_I = JNIEnv.GetMethodID (class_ref, "writeToFile", "(Ljava/io/InputStream;I)Z");
			// Turns the managed Stream into a local Java InputStream reference; the finally block
			// deletes it after the call.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				// Arguments must follow the signature order: the stream first, then the int.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				bool __rm;
				// Same choice between virtual and nonvirtual dispatch; the result is held in __rm
				// so the finally block can free the stream reference before returning.
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (Handle, id_writeToFile_Ljava_io_InputStream_I, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToFile", "(Ljava/io/InputStream;I)Z"), __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
