/*
 * Lets .NET code use a Java abstract class through JNI, and lets .NET subclasses implement it.
 * Three static int fields and one static int method are read, written or called directly on the
 * Java class. The abstract header queries and operations work in two directions. When Java calls a
 * .NET subclass, registered handler methods build delegates that find the managed object and
 * forward to its override. When a Java object is wrapped with no .NET subclass, HeaderUtilsInvoker
 * forwards each member to the Java method. Every JNI field and method ID is looked up through
 * class_ref on first use and then kept in a static field.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Immersion.Content {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']"
	[global::Android.Runtime.Register ("com/immersion/content/HeaderUtils", DoNotGenerateAcw=true)]
	public abstract class HeaderUtils : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/field[@name='b044Aъъ044A044Aъ']"
		[global::Android.Runtime.Register ("b044Aъъ044A044Aъ")]
		public static int B044Aъъ044A044Aъ {
			// The getter looks up the field ID on its first use, with JNI signature "I" for a Java
			// int, and caches it. Every read then asks Java for the current value, because nothing
			// is stored on the .NET side, so changes that Java makes are seen at once.
			get {
				if (b044Aъъ044A044Aъ_jfieldId == IntPtr.Zero) {
					b044Aъъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Aъъ044A044Aъ", "I");
				}
				return JNIEnv.GetStaticIntField (class_ref, b044Aъъ044A044Aъ_jfieldId);
			}
			// The setter checks and fills the same cached ID itself, so a set works even if the
			// getter was never called. The value is written straight into the Java static field.
			set {
				if (b044Aъъ044A044Aъ_jfieldId == IntPtr.Zero) {
					b044Aъъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044Aъъ044A044Aъ", "I");
				}
				try {
					JNIEnv.SetStaticField (class_ref, b044Aъъ044A044Aъ_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// JNI field ID for B044Aъъ044A044Aъ. It stays zero until the first get or set and is
		/// shared by both accessors.
		/// </summary>
		static IntPtr b044Aъъ044A044Aъ_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/field[@name='bъ044Aъ044A044Aъ']"
		[global::Android.Runtime.Register ("bъ044Aъ044A044Aъ")]
		public static int Bъ044Aъ044A044Aъ {
			// Uses the same lazy-ID, read-through pattern as the property above, with its own
			// cached ID.
			get {
				if (bъ044Aъ044A044Aъ_jfieldId == IntPtr.Zero) {
					bъ044Aъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъ044Aъ044A044Aъ", "I");
				}
				return JNIEnv.GetStaticIntField (class_ref, bъ044Aъ044A044Aъ_jfieldId);
			}
			// The write goes straight to Java. It first resolves the ID if no get has happened
			// yet.
			set {
				if (bъ044Aъ044A044Aъ_jfieldId == IntPtr.Zero) {
					bъ044Aъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъ044Aъ044A044Aъ", "I");
				}
				try {
					JNIEnv.SetStaticField (class_ref, bъ044Aъ044A044Aъ_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached field ID for Bъ044Aъ044A044Aъ, zero until first use.
		/// </summary>
		static IntPtr bъ044Aъ044A044Aъ_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/field[@name='bъъъ044A044Aъ']"
		[global::Android.Runtime.Register ("bъъъ044A044Aъ")]
		public static int Bъъъ044A044Aъ {
			// Same read-through getter, for a third static int field of the Java class.
			get {
				if (bъъъ044A044Aъ_jfieldId == IntPtr.Zero) {
					bъъъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъъъ044A044Aъ", "I");
				}
				return JNIEnv.GetStaticIntField (class_ref, bъъъ044A044Aъ_jfieldId);
			}
			// Resolves the ID on first use, then writes the value into Java.
			set {
				if (bъъъ044A044Aъ_jfieldId == IntPtr.Zero) {
					bъъъ044A044Aъ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bъъъ044A044Aъ", "I");
				}
				try {
					JNIEnv.SetStaticField (class_ref, bъъъ044A044Aъ_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached field ID for Bъъъ044A044Aъ, zero until first use.
		/// </summary>
		static IntPtr bъъъ044A044Aъ_jfieldId;

		/// <summary>
		/// Every field and method lookup in this file, including those in the invoker, goes through
		/// this class reference. FindClass is given java_class_handle by ref, so the class found by
		/// the first lookup is kept there and used again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/content/HeaderUtils", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The .NET type that goes with ThresholdClass. The invoker overrides this with its own
		/// type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HeaderUtils); }
		}

		/// <summary>
		/// Holds the class reference that class_ref fills in. It is shared by all static and
		/// instance members.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected HeaderUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public HeaderUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached to this object, no second Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// HeaderUtils is abstract, so the runtime type here is a .NET subclass. The Java
				// instance is built from that subclass's own Java type, which lets Java calls
				// reach the .NET overrides.
				if (GetType () != typeof (HeaderUtils)) {
					// StartCreateInstance returns a local reference. TransferLocalRef gives that
					// reference to this object, and FinishCreateInstance then runs the "()V"
					// constructor on it.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getContentUUID. It is built once and reused on every later registration
		/// request.
		/// </summary>
		static Delegate cb_getContentUUID;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ContentUUID names this handler. The runtime asks it for a
		/// delegate when it wires a .NET subclass's getContentUUID into Java.
		/// </summary>
		static Delegate GetGetContentUUIDHandler ()
		{
			if (cb_getContentUUID == null)
				cb_getContentUUID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContentUUID);
			return cb_getContentUUID;
		}

		/// <summary>
		/// Java calls this. It finds the managed peer for native__this without taking ownership,
		/// reads the override, and returns the string to Java as a new Java string reference.
		/// </summary>
		static IntPtr n_GetContentUUID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ContentUUID);
		}
		#pragma warning restore 0169

		static Delegate cb_getEncryption;
		#pragma warning disable 0169
		static Delegate GetGetEncryptionHandler ()
		{
			if (cb_getEncryption == null)
				cb_getEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEncryption);
			return cb_getEncryption;
		}

		/// <summary>
		/// The int comes back from the override and goes to Java unchanged, so no conversion is
		/// needed.
		/// </summary>
		static int n_GetEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Encryption;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getContentUUID' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getContentUUID", "()Ljava/lang/String;", "GetGetContentUUIDHandler")]
		public abstract string ContentUUID {
			get;
		}

		static Delegate cb_getMajorVersionNumber;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once for getMajorVersionNumber and returns the cached one after
		/// that.
		/// </summary>
		static Delegate GetGetMajorVersionNumberHandler ()
		{
			if (cb_getMajorVersionNumber == null)
				cb_getMajorVersionNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMajorVersionNumber);
			return cb_getMajorVersionNumber;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership and returns its MajorVersionNumber
		/// override to Java.
		/// </summary>
		static int n_GetMajorVersionNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MajorVersionNumber;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getEncryption' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getEncryption", "()I", "GetGetEncryptionHandler")]
		public abstract int Encryption {
			get;
		}

		static Delegate cb_getMinorVersionNumber;
		#pragma warning disable 0169
		/// <summary>
		/// Cached delegate factory for getMinorVersionNumber, named in that property's Register
		/// attribute.
		/// </summary>
		static Delegate GetGetMinorVersionNumberHandler ()
		{
			if (cb_getMinorVersionNumber == null)
				cb_getMinorVersionNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinorVersionNumber);
			return cb_getMinorVersionNumber;
		}

		/// <summary>
		/// Forwards a Java call to the subclass's MinorVersionNumber; the int goes back as is.
		/// </summary>
		static int n_GetMinorVersionNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinorVersionNumber;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getMajorVersionNumber' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getMajorVersionNumber", "()I", "GetGetMajorVersionNumberHandler")]
		public abstract int MajorVersionNumber {
			get;
		}

		static Delegate cb_getNumChannels;
		#pragma warning disable 0169
		/// <summary>
		/// Cached delegate factory for getNumChannels.
		/// </summary>
		static Delegate GetGetNumChannelsHandler ()
		{
			if (cb_getNumChannels == null)
				cb_getNumChannels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumChannels);
			return cb_getNumChannels;
		}

		/// <summary>
		/// Forwards a Java call to the subclass's NumChannels override.
		/// </summary>
		static int n_GetNumChannels (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumChannels;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getMinorVersionNumber' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getMinorVersionNumber", "()I", "GetGetMinorVersionNumberHandler")]
		public abstract int MinorVersionNumber {
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getNumChannels' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getNumChannels", "()I", "GetGetNumChannelsHandler")]
		public abstract int NumChannels {
			get;
		}

		/// <summary>
		/// Cached JNI ID of the static method. It is zero until the first call.
		/// </summary>
		static IntPtr id_b044A044Aъ044A044Aъ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='b044A044Aъ044A044Aъ' and count(parameter)=0]"
		[global::Android.Runtime.Register ("b044A044Aъ044A044Aъ", "()I", "")]
		public static int B044A044Aъ044A044Aъ ()
		{
			if (id_b044A044Aъ044A044Aъ == IntPtr.Zero)
				id_b044A044Aъ044A044Aъ = JNIEnv.GetStaticMethodID (class_ref, "b044A044Aъ044A044Aъ", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b044A044Aъ044A044Aъ);
			} finally {
			}
		}

		static Delegate cb_calculateBlockRate;
		#pragma warning disable 0169
		/// <summary>
		/// Cached delegate factory named by CalculateBlockRate's Register attribute.
		/// </summary>
		static Delegate GetCalculateBlockRateHandler ()
		{
			if (cb_calculateBlockRate == null)
				cb_calculateBlockRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CalculateBlockRate);
			return cb_calculateBlockRate;
		}

		/// <summary>
		/// Runs the subclass's CalculateBlockRate when Java calls calculateBlockRate on a
		/// .NET-backed object.
		/// </summary>
		static int n_CalculateBlockRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CalculateBlockRate ();
		}

		static Delegate cb_calculateBlockSize;
		/// <summary>
		/// Cached delegate factory for calculateBlockSize.
		/// </summary>
		static Delegate GetCalculateBlockSizeHandler ()
		{
			if (cb_calculateBlockSize == null)
				cb_calculateBlockSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CalculateBlockSize);
			return cb_calculateBlockSize;
		}

		/// <summary>
		/// Runs the subclass's CalculateBlockSize and returns its int to Java.
		/// </summary>
		static int n_CalculateBlockSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CalculateBlockSize ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='calculateBlockRate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("calculateBlockRate", "()I", "GetCalculateBlockRateHandler")]
		public abstract int CalculateBlockRate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='calculateBlockSize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("calculateBlockSize", "()I", "GetCalculateBlockSizeHandler")]
		public abstract int CalculateBlockSize ();

		static Delegate cb_calculateByteOffsetIntoHapticData_I;
		/// <summary>
		/// Delegate factory for the one-int-argument calculateByteOffsetIntoHapticData. Its
		/// delegate type, Func&lt;IntPtr, IntPtr, int, int&gt;, has to match the "(I)I" signature.
		/// </summary>
		static Delegate GetCalculateByteOffsetIntoHapticData_IHandler ()
		{
			if (cb_calculateByteOffsetIntoHapticData_I == null)
				cb_calculateByteOffsetIntoHapticData_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_CalculateByteOffsetIntoHapticData_I);
			return cb_calculateByteOffsetIntoHapticData_I;
		}

		/// <summary>
		/// p0 comes from Java as a plain int and goes to the override unchanged, and the result
		/// goes back the same way.
		/// </summary>
		static int n_CalculateByteOffsetIntoHapticData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CalculateByteOffsetIntoHapticData (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='calculateByteOffsetIntoHapticData' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("calculateByteOffsetIntoHapticData", "(I)I", "GetCalculateByteOffsetIntoHapticData_IHandler")]
		public abstract int CalculateByteOffsetIntoHapticData (int p0);

		static Delegate cb_dispose;
		/// <summary>
		/// Cached delegate factory for Java dispose().
		/// </summary>
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		/// <summary>
		/// The abstract Dispose hides the Dispose inherited from Java.Lang.Object. So a Java call
		/// to dispose() runs the subclass's own Dispose, through the static type HeaderUtils.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispose ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='dispose' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler")]
		public abstract new void Dispose ();

		static Delegate cb_setEncryptedHSI_Ljava_nio_ByteBuffer_I;
		#pragma warning disable 0169
		/// <summary>
		/// Its delegate type, Action&lt;IntPtr, IntPtr, IntPtr, int&gt;, matches
		/// "(Ljava/nio/ByteBuffer;I)V": env, this, buffer handle, int.
		/// </summary>
		static Delegate GetSetEncryptedHSI_Ljava_nio_ByteBuffer_IHandler ()
		{
			if (cb_setEncryptedHSI_Ljava_nio_ByteBuffer_I == null)
				cb_setEncryptedHSI_Ljava_nio_ByteBuffer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetEncryptedHSI_Ljava_nio_ByteBuffer_I);
			return cb_setEncryptedHSI_Ljava_nio_ByteBuffer_I;
		}

		/// <summary>
		/// The buffer handle is wrapped as a ByteBuffer without taking ownership, so the Java
		/// caller still owns that reference. p1 is passed on unchanged.
		/// </summary>
		static void n_SetEncryptedHSI_Ljava_nio_ByteBuffer_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Immersion.Content.HeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEncryptedHSI (p0, p1);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='setEncryptedHSI' and count(parameter)=2 and parameter[1][@type='java.nio.ByteBuffer'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setEncryptedHSI", "(Ljava/nio/ByteBuffer;I)V", "GetSetEncryptedHSI_Ljava_nio_ByteBuffer_IHandler")]
		public abstract void SetEncryptedHSI (global::Java.Nio.ByteBuffer p0, int p1);

	}

	/// <summary>
	/// A concrete class used when a Java object of this type reaches .NET with no managed subclass
	/// behind it. Each override calls the matching Java method on Handle.
	/// </summary>
	[global::Android.Runtime.Register ("com/immersion/content/HeaderUtils", DoNotGenerateAcw=true)]
	internal class HeaderUtilsInvoker : HeaderUtils {
		/// <summary>
		/// Wraps an existing Java handle. transfer sets who owns it, just as in the base
		/// constructor.
		/// </summary>
		public HeaderUtilsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports the invoker's own type instead of the abstract base.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HeaderUtilsInvoker); }
		}

		static IntPtr id_getContentUUID;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getContentUUID' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getContentUUID", "()Ljava/lang/String;", "GetGetContentUUIDHandler")]
		public override unsafe string ContentUUID {
			// CallObjectMethod returns a local reference to a Java string. GetString with
			// TransferLocalRef turns it into a .NET string and takes over that reference.
			get {
				if (id_getContentUUID == IntPtr.Zero)
					id_getContentUUID = JNIEnv.GetMethodID (class_ref, "getContentUUID", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getContentUUID), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getEncryption;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getEncryption' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getEncryption", "()I", "GetGetEncryptionHandler")]
		public override unsafe int Encryption {
			// The method ID is taken from the HeaderUtils class. Java's virtual dispatch on Handle
			// still runs the concrete Java subclass's getEncryption.
			get {
				if (id_getEncryption == IntPtr.Zero)
					id_getEncryption = JNIEnv.GetMethodID (class_ref, "getEncryption", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getEncryption);
				} finally {
				}
			}
		}

		static IntPtr id_getMajorVersionNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getMajorVersionNumber' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getMajorVersionNumber", "()I", "GetGetMajorVersionNumberHandler")]
		public override unsafe int MajorVersionNumber {
			// Resolves getMajorVersionNumber once, then calls it on the wrapped Java object on
			// every read.
			get {
				if (id_getMajorVersionNumber == IntPtr.Zero)
					id_getMajorVersionNumber = JNIEnv.GetMethodID (class_ref, "getMajorVersionNumber", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getMajorVersionNumber);
				} finally {
				}
			}
		}

		static IntPtr id_getMinorVersionNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getMinorVersionNumber' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getMinorVersionNumber", "()I", "GetGetMinorVersionNumberHandler")]
		public override unsafe int MinorVersionNumber {
			// Each read is a fresh JNI call, so no version value is cached here.
			get {
				if (id_getMinorVersionNumber == IntPtr.Zero)
					id_getMinorVersionNumber = JNIEnv.GetMethodID (class_ref, "getMinorVersionNumber", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getMinorVersionNumber);
				} finally {
				}
			}
		}

		static IntPtr id_getNumChannels;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='getNumChannels' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getNumChannels", "()I", "GetGetNumChannelsHandler")]
		public override unsafe int NumChannels {
			// Same call pattern, for the Java channel count.
			get {
				if (id_getNumChannels == IntPtr.Zero)
					id_getNumChannels = JNIEnv.GetMethodID (class_ref, "getNumChannels", "()I");
				try {
					return JNIEnv.CallIntMethod (Handle, id_getNumChannels);
				} finally {
				}
			}
		}

		static IntPtr id_calculateBlockRate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='calculateBlockRate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("calculateBlockRate", "()I", "GetCalculateBlockRateHandler")]
		public override unsafe int CalculateBlockRate ()
		{
			// Looks up calculateBlockRate once, then calls it on the wrapped object with no
			// arguments.
			if (id_calculateBlockRate == IntPtr.Zero)
				id_calculateBlockRate = JNIEnv.GetMethodID (class_ref, "calculateBlockRate", "()I");
			try {
				return JNIEnv.CallIntMethod (Handle, id_calculateBlockRate);
			} finally {
			}
		}

		static IntPtr id_calculateBlockSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='calculateBlockSize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("calculateBlockSize", "()I", "GetCalculateBlockSizeHandler")]
		public override unsafe int CalculateBlockSize ()
		{
			// The result is whatever the Java implementation computes; nothing is checked or
			// adjusted on the .NET side.
			if (id_calculateBlockSize == IntPtr.Zero)
				id_calculateBlockSize = JNIEnv.GetMethodID (class_ref, "calculateBlockSize", "()I");
			try {
				return JNIEnv.CallIntMethod (Handle, id_calculateBlockSize);
			} finally {
			}
		}

		static IntPtr id_calculateByteOffsetIntoHapticData_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='calculateByteOffsetIntoHapticData' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("calculateByteOffsetIntoHapticData", "(I)I", "GetCalculateByteOffsetIntoHapticData_IHandler")]
		public override unsafe int CalculateByteOffsetIntoHapticData (int p0)
		{
			// The lookup uses signature "(I)I", which must match the Java method exactly or the
			// method ID cannot be found.
			if (id_calculateByteOffsetIntoHapticData_I == IntPtr.Zero)
				id_calculateByteOffsetIntoHapticData_I = JNIEnv.GetMethodID (class_ref, "calculateByteOffsetIntoHapticData", "(I)I");
			try {
				// A one-element JValue array on the stack carries the int argument. It lasts only
				// for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallIntMethod (Handle, id_calculateByteOffsetIntoHapticData_I, __args);
			} finally {
			}
		}

		static IntPtr id_dispose;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='dispose' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispose", "()V", "GetDisposeHandler")]
		public override unsafe void Dispose ()
		{
			// Forwards only to Java dispose().
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_dispose);
			} finally {
			}
		}

		static IntPtr id_setEncryptedHSI_Ljava_nio_ByteBuffer_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HeaderUtils']/method[@name='setEncryptedHSI' and count(parameter)=2 and parameter[1][@type='java.nio.ByteBuffer'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setEncryptedHSI", "(Ljava/nio/ByteBuffer;I)V", "GetSetEncryptedHSI_Ljava_nio_ByteBuffer_IHandler")]
		public override unsafe void SetEncryptedHSI (global::Java.Nio.ByteBuffer p0, int p1)
		{
			if (id_setEncryptedHSI_Ljava_nio_ByteBuffer_I == IntPtr.Zero)
				id_setEncryptedHSI_Ljava_nio_ByteBuffer_I = JNIEnv.GetMethodID (class_ref, "setEncryptedHSI", "(Ljava/nio/ByteBuffer;I)V");
			try {
				// Two JValues carry the arguments in Java parameter order: the buffer's reference
				// first, then the int.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_setEncryptedHSI_Ljava_nio_ByteBuffer_I, __args);
			} finally {
			}
		}

	}
}
