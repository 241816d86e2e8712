/*
 * Exposes a Java exception class to .NET over JNI, so it can be thrown and caught in .NET while a
 * Java object backs it. Four static int fields and one static int method of the Java class are
 * reached through JNI IDs. Each ID is looked up on first use and cached in a static IntPtr, always
 * against class_ref. The string constructor creates the Java object and binds its handle to this
 * wrapper. The protected constructor wraps a Java reference that already exists.
 */
using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='BeyondHapticDataException']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/models/BeyondHapticDataException", DoNotGenerateAcw=true)]
	public class BeyondHapticDataException : global::Java.Lang.Exception
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='BeyondHapticDataException']/field[@name='b04460446ц044604460446']"
		[Register ("b04460446ц044604460446")]
		public unsafe static int B04460446ц044604460446 {
			// The first get or set looks up the field ID and stores it. "I" is the JNI signature
			// for a Java int, so only an int field of that name matches.
			get {
				if (b04460446ц044604460446_jfieldId == IntPtr.Zero)
					b04460446ц044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04460446ц044604460446", "I");
				// The value is read from the Java class on every get. Only the ID is cached on the
				// .NET side.
				int __ret = JNIEnv.GetStaticIntField (class_ref, b04460446ц044604460446_jfieldId);
				return __ret;
			}
			set {
				if (b04460446ц044604460446_jfieldId == IntPtr.Zero)
					b04460446ц044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04460446ц044604460446", "I");
				try {
					// Writes straight into the Java static field, so Java code and every later get
					// see the new value.
					JNIEnv.SetStaticField (class_ref, b04460446ц044604460446_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// IntPtr.Zero means not looked up yet. The getter and the setter above share this ID.
		/// </summary>
		static IntPtr b04460446ц044604460446_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='BeyondHapticDataException']/field[@name='b0446ц0446044604460446']"
		[Register ("b0446ц0446044604460446")]
		public unsafe static int B0446ц0446044604460446 {
			// Same cached-ID read as the property above, here for the Java field
			// b0446ц0446044604460446.
			get {
				if (b0446ц0446044604460446_jfieldId == IntPtr.Zero)
					b0446ц0446044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц0446044604460446", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, b0446ц0446044604460446_jfieldId);
				return __ret;
			}
			set {
				if (b0446ц0446044604460446_jfieldId == IntPtr.Zero)
					b0446ц0446044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц0446044604460446", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0446ц0446044604460446_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr b0446ц0446044604460446_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='BeyondHapticDataException']/field[@name='bц0446ц044604460446']"
		[Register ("bц0446ц044604460446")]
		public unsafe static int Bц0446ц044604460446 {
			// Each get fetches the live value, using the ID cached in
			// bц0446ц044604460446_jfieldId.
			get {
				if (bц0446ц044604460446_jfieldId == IntPtr.Zero)
					bц0446ц044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц0446ц044604460446", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, bц0446ц044604460446_jfieldId);
				return __ret;
			}
			set {
				if (bц0446ц044604460446_jfieldId == IntPtr.Zero)
					bц0446ц044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц0446ц044604460446", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bц0446ц044604460446_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bц0446ц044604460446_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='BeyondHapticDataException']/field[@name='bцц0446044604460446']"
		[Register ("bцц0446044604460446")]
		public unsafe static int Bцц0446044604460446 {
			// Each get fetches the live value, using the ID cached in
			// bцц0446044604460446_jfieldId.
			get {
				if (bцц0446044604460446_jfieldId == IntPtr.Zero)
					bцц0446044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bцц0446044604460446", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, bцц0446044604460446_jfieldId);
				return __ret;
			}
			set {
				if (bцц0446044604460446_jfieldId == IntPtr.Zero)
					bцц0446044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bцц0446044604460446", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bцц0446044604460446_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bцц0446044604460446_jfieldId;

		/// <summary>
		/// Resolves the Java class by its JNI name. java_class_handle is passed by reference so the
		/// lookup result can be held there across calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/models/BeyondHapticDataException", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base class compares ThresholdClass and ThresholdType with the runtime type to tell
		/// this exact class from a .NET subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BeyondHapticDataException); }
		}

		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected BeyondHapticDataException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='BeyondHapticDataException']/constructor[@name='BeyondHapticDataException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe BeyondHapticDataException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so nothing more is built.
			if (Handle != IntPtr.Zero)
				return;

			// p0 becomes a new Java string held as a local reference. The finally block frees it
			// on every path.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A .NET subclass needs its own Java type, so creation goes by GetType() and the
				// signature string instead of the cached constructor ID.
				if (GetType () != typeof (BeyondHapticDataException)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				// Only the exact type uses the cached <init>(String) ID, which is found once.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				// SetHandle takes over the local reference from StartCreateInstance before
				// FinishCreateInstance runs the Java constructor with the string.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_bц04460446044604460446;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='BeyondHapticDataException']/method[@name='bц04460446044604460446' and count(parameter)=0]"
		[Register ("bц04460446044604460446", "()I", "")]
		public unsafe static int Bц04460446044604460446 ()
		{
			// The static method ID is looked up on the first call and reused. The call passes no
			// arguments and returns the Java int.
			if (id_bц04460446044604460446 == IntPtr.Zero)
				id_bц04460446044604460446 = JNIEnv.GetStaticMethodID (class_ref, "bц04460446044604460446", "()I");
			try {
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_bц04460446044604460446);
				return __ret;
			} finally {
			}
		}

	}
}
