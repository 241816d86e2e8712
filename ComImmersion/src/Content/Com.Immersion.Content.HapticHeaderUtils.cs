/*
 * Binds a Java class into C# over JNI so that managed code can read and write four of its static
 * int fields, call three static int methods, and call its header-query, block-calculation, dispose
 * and setEncryptedHSI instance methods. Each managed call resolves the Java class through
 * class_ref, looks up and caches a field or method ID in a static IntPtr, and invokes it through
 * JNIEnv. Instance calls pick virtual or nonvirtual dispatch by comparing the runtime type with
 * ThresholdType. Calls from Java into managed subclasses flow the other way through the cached cb_
 * delegates and their n_ callbacks. All cached IDs and delegates are static and filled lazily,
 * with IntPtr.Zero or null meaning not yet looked up.
 */
using System;
using Android.Runtime;

namespace Com.Immersion.Content
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']"
	[global::Android.Runtime.Register ("com/immersion/content/HapticHeaderUtils", DoNotGenerateAcw=true)]
	public class HapticHeaderUtils : global::Com.Immersion.Content.HeaderUtils
	{
		/// <summary>
		/// Cached JNI field ID for the static Java int field behind the property below; IntPtr.Zero
		/// until the first get or set looks it up.
		/// </summary>
		static IntPtr b042104210421С04210421_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/field[@name='b042104210421С04210421']"
		[Register ("b042104210421С04210421")]
		public static int B042104210421С04210421 {
			// Looks up the field ID on first use only, then reads the current value from the Java
			// class each time, so the result reflects any change made on the Java side.
			get {
				if (b042104210421С04210421_jfieldId == IntPtr.Zero)
					b042104210421С04210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b042104210421С04210421", "I");
				return JNIEnv.GetStaticIntField (class_ref, b042104210421С04210421_jfieldId);
			}
			// Writes straight into the Java static field with no managed copy kept, so a later
			// get, or Java code, sees the new value; the "I" signature must match the field's Java
			// type of int or the lookup fails.
			set {
				if (b042104210421С04210421_jfieldId == IntPtr.Zero)
					b042104210421С04210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b042104210421С04210421", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b042104210421С04210421_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazily filled field-ID cache as above, for a second static int field; each of the
		/// four field properties keeps its own ID.
		/// </summary>
		static IntPtr b04210421С042104210421_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/field[@name='b04210421С042104210421']"
		[Register ("b04210421С042104210421")]
		public static int B04210421С042104210421 {
			get {
				if (b04210421С042104210421_jfieldId == IntPtr.Zero)
					b04210421С042104210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04210421С042104210421", "I");
				return JNIEnv.GetStaticIntField (class_ref, b04210421С042104210421_jfieldId);
			}
			set {
				if (b04210421С042104210421_jfieldId == IntPtr.Zero)
					b04210421С042104210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04210421С042104210421", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b04210421С042104210421_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field-ID cache for the third static int field, filled on the first get or set of the
		/// property below.
		/// </summary>
		static IntPtr b0421СС042104210421_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/field[@name='b0421СС042104210421']"
		[Register ("b0421СС042104210421")]
		public static int B0421СС042104210421 {
			get {
				if (b0421СС042104210421_jfieldId == IntPtr.Zero)
					b0421СС042104210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0421СС042104210421", "I");
				return JNIEnv.GetStaticIntField (class_ref, b0421СС042104210421_jfieldId);
			}
			set {
				if (b0421СС042104210421_jfieldId == IntPtr.Zero)
					b0421СС042104210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0421СС042104210421", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0421СС042104210421_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field-ID cache for the fourth static int field; reads and writes go to the Java class
		/// itself, not to any managed storage.
		/// </summary>
		static IntPtr bССС042104210421_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/field[@name='bССС042104210421']"
		[Register ("bССС042104210421")]
		public static int BССС042104210421 {
			get {
				if (bССС042104210421_jfieldId == IntPtr.Zero)
					bССС042104210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bССС042104210421", "I");
				return JNIEnv.GetStaticIntField (class_ref, bССС042104210421_jfieldId);
			}
			set {
				if (bССС042104210421_jfieldId == IntPtr.Zero)
					bССС042104210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bССС042104210421", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bССС042104210421_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the Java class reference once found; class_ref passes it by ref so the lookup
		/// result is stored here and reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every ID lookup and static call in this class starts here, so the Java class is resolved
		/// before any field or method ID is requested.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/content/HapticHeaderUtils", ref java_class_handle); 
			}
		}

		/// <summary>
		/// Names the Java class whose own implementation the nonvirtual branches below call when
		/// the managed object is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each instance wrapper: an exact match means this binding type
		/// itself, so a normal virtual Java call is made.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HapticHeaderUtils); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this
		/// wrapper takes over the passed JNI reference.
		/// </summary>
		protected HapticHeaderUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor, looked up only on the non-subclass path
		/// below.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/constructor[@name='HapticHeaderUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HapticHeaderUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java instance must be created from the subclass's own
				// Java type, so its Java-side overrides route back into managed code.
				if (GetType () != typeof (HapticHeaderUtils)) {
					// TransferLocalRef hands the new local reference to SetHandle, which then owns
					// it; the constructor finishes only after the handle is set.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact type: construct the bound Java class directly with its "()V" constructor,
				// whose ID is cached after the first instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated just above; the two-step
				// start/finish keeps Handle valid before the constructor body runs.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java calls for getContentUUID when a managed subclass overrides
		/// ContentUUID; built once, then reused.
		/// </summary>
		static Delegate cb_getContentUUID;
#pragma warning disable 0169
		static Delegate GetGetContentUUIDHandler ()
		{
			if (cb_getContentUUID == null)
				cb_getContentUUID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContentUUID);
			return cb_getContentUUID;
		}

		/// <summary>
		/// Entry point from Java: finds the managed wrapper for native__this without taking over
		/// the reference, reads its possibly overridden ContentUUID and hands back a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetContentUUID (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ContentUUID);
		}
#pragma warning restore 0169

		static IntPtr id_getContentUUID;
		public override unsafe string ContentUUID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='getContentUUID' and count(parameter)=0]"
			[Register ("getContentUUID", "()Ljava/lang/String;", "GetGetContentUUIDHandler")]
			get {
				// Method ID cached on first use; only the virtual branch uses it.
				if (id_getContentUUID == IntPtr.Zero)
					id_getContentUUID = JNIEnv.GetMethodID (class_ref, "getContentUUID", "()Ljava/lang/String;");
				try {

					// The nonvirtual branch calls the Java class's own getContentUUID, so a
					// managed override that calls base does not loop back into itself through
					// Java; that branch looks its method ID up anew on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getContentUUID), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentUUID", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getEncryption, created on first request by the registration
		/// machinery and kept for later use.
		/// </summary>
		static Delegate cb_getEncryption;
#pragma warning disable 0169
		static Delegate GetGetEncryptionHandler ()
		{
			if (cb_getEncryption == null)
				cb_getEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEncryption);
			return cb_getEncryption;
		}

		/// <summary>
		/// Forwards a Java call of getEncryption to the managed Encryption property of the matching
		/// wrapper, so subclass overrides answer Java callers.
		/// </summary>
		static int n_GetEncryption (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Encryption;
		}
#pragma warning restore 0169

		static IntPtr id_getEncryption;
		public override unsafe int Encryption {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='getEncryption' and count(parameter)=0]"
			[Register ("getEncryption", "()I", "GetGetEncryptionHandler")]
			get {
				// Returns the Java int result unchanged; dispatch follows the same exact-type
				// versus subclass split as ContentUUID.
				if (id_getEncryption == IntPtr.Zero)
					id_getEncryption = JNIEnv.GetMethodID (class_ref, "getEncryption", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getEncryption);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEncryption", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMajorVersionNumber, registered by name through the attribute on
		/// MajorVersionNumber.
		/// </summary>
		static Delegate cb_getMajorVersionNumber;
#pragma warning disable 0169
		static Delegate GetGetMajorVersionNumberHandler ()
		{
			if (cb_getMajorVersionNumber == null)
				cb_getMajorVersionNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMajorVersionNumber);
			return cb_getMajorVersionNumber;
		}

		static int n_GetMajorVersionNumber (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MajorVersionNumber;
		}
#pragma warning restore 0169

		static IntPtr id_getMajorVersionNumber;
		public override unsafe int MajorVersionNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='getMajorVersionNumber' and count(parameter)=0]"
			[Register ("getMajorVersionNumber", "()I", "GetGetMajorVersionNumberHandler")]
			get {
				// Reads getMajorVersionNumber from the Java object each time; nothing is cached on
				// the managed side except the method ID.
				if (id_getMajorVersionNumber == IntPtr.Zero)
					id_getMajorVersionNumber = JNIEnv.GetMethodID (class_ref, "getMajorVersionNumber", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMajorVersionNumber);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMajorVersionNumber", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getMinorVersionNumber, filled once on first request.
		/// </summary>
		static Delegate cb_getMinorVersionNumber;
#pragma warning disable 0169
		static Delegate GetGetMinorVersionNumberHandler ()
		{
			if (cb_getMinorVersionNumber == null)
				cb_getMinorVersionNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinorVersionNumber);
			return cb_getMinorVersionNumber;
		}

		static int n_GetMinorVersionNumber (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MinorVersionNumber;
		}
#pragma warning restore 0169

		static IntPtr id_getMinorVersionNumber;
		public override unsafe int MinorVersionNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='getMinorVersionNumber' and count(parameter)=0]"
			[Register ("getMinorVersionNumber", "()I", "GetGetMinorVersionNumberHandler")]
			get {
				// Same pattern as MajorVersionNumber: cached ID for exact-type calls, a fresh
				// lookup against ThresholdClass for subclasses.
				if (id_getMinorVersionNumber == IntPtr.Zero)
					id_getMinorVersionNumber = JNIEnv.GetMethodID (class_ref, "getMinorVersionNumber", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMinorVersionNumber);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinorVersionNumber", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getNumChannels, letting Java callers reach a managed override of
		/// NumChannels.
		/// </summary>
		static Delegate cb_getNumChannels;
#pragma warning disable 0169
		static Delegate GetGetNumChannelsHandler ()
		{
			if (cb_getNumChannels == null)
				cb_getNumChannels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumChannels);
			return cb_getNumChannels;
		}

		static int n_GetNumChannels (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NumChannels;
		}
#pragma warning restore 0169

		static IntPtr id_getNumChannels;
		public override unsafe int NumChannels {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='getNumChannels' and count(parameter)=0]"
			[Register ("getNumChannels", "()I", "GetGetNumChannelsHandler")]
			get {
				// Queries the Java object's getNumChannels; the value comes from Java state and is
				// not stored here.
				if (id_getNumChannels == IntPtr.Zero)
					id_getNumChannels = JNIEnv.GetMethodID (class_ref, "getNumChannels", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getNumChannels);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumChannels", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID of a static Java method taking no arguments and returning int.
		/// </summary>
		static IntPtr id_b0421С0421042104210421;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='b0421С0421042104210421' and count(parameter)=0]"
		[Register ("b0421С0421042104210421", "()I", "")]
		public static unsafe int B0421С0421042104210421 ()
		{
			// Static methods have no subclass case, so this goes straight to CallStaticIntMethod
			// on class_ref with the cached ID.
			if (id_b0421С0421042104210421 == IntPtr.Zero)
				id_b0421С0421042104210421 = JNIEnv.GetStaticMethodID (class_ref, "b0421С0421042104210421", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b0421С0421042104210421);
			} finally {
			}
		}

		static IntPtr id_bС0421С042104210421;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='bС0421С042104210421' and count(parameter)=0]"
		[Register ("bС0421С042104210421", "()I", "")]
		public static unsafe int BС0421С042104210421 ()
		{
			// Lazily cached ID for a second no-argument static int method, called the same way as
			// the one above.
			if (id_bС0421С042104210421 == IntPtr.Zero)
				id_bС0421С042104210421 = JNIEnv.GetStaticMethodID (class_ref, "bС0421С042104210421", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bС0421С042104210421);
			} finally {
			}
		}

		static IntPtr id_bСС0421042104210421;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='bСС0421042104210421' and count(parameter)=0]"
		[Register ("bСС0421042104210421", "()I", "")]
		public static unsafe int BСС0421042104210421 ()
		{
			// Third static int method: ID looked up once, then each call invokes it on the Java
			// class.
			if (id_bСС0421042104210421 == IntPtr.Zero)
				id_bСС0421042104210421 = JNIEnv.GetStaticMethodID (class_ref, "bСС0421042104210421", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bСС0421042104210421);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate through which Java reaches a managed override of CalculateBlockRate.
		/// </summary>
		static Delegate cb_calculateBlockRate;
#pragma warning disable 0169
		static Delegate GetCalculateBlockRateHandler ()
		{
			if (cb_calculateBlockRate == null)
				cb_calculateBlockRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CalculateBlockRate);
			return cb_calculateBlockRate;
		}

		static int n_CalculateBlockRate (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CalculateBlockRate ();
		}
#pragma warning restore 0169

		static IntPtr id_calculateBlockRate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='calculateBlockRate' and count(parameter)=0]"
		[Register ("calculateBlockRate", "()I", "GetCalculateBlockRateHandler")]
		public override unsafe int CalculateBlockRate ()
		{
			// Returns calculateBlockRate computed on the Java side; no managed arithmetic takes
			// place.
			if (id_calculateBlockRate == IntPtr.Zero)
				id_calculateBlockRate = JNIEnv.GetMethodID (class_ref, "calculateBlockRate", "()I");
			try {
				// Exact type calls virtually; a subclass calls the Java class's own method
				// nonvirtually, so a base call from an override reaches Java's code.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_calculateBlockRate);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calculateBlockRate", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate through which Java reaches a managed override of CalculateBlockSize.
		/// </summary>
		static Delegate cb_calculateBlockSize;
#pragma warning disable 0169
		static Delegate GetCalculateBlockSizeHandler ()
		{
			if (cb_calculateBlockSize == null)
				cb_calculateBlockSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CalculateBlockSize);
			return cb_calculateBlockSize;
		}

		static int n_CalculateBlockSize (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CalculateBlockSize ();
		}
#pragma warning restore 0169

		static IntPtr id_calculateBlockSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='calculateBlockSize' and count(parameter)=0]"
		[Register ("calculateBlockSize", "()I", "GetCalculateBlockSizeHandler")]
		public override unsafe int CalculateBlockSize ()
		{
			// Same dispatch as CalculateBlockRate, using the Java method calculateBlockSize with
			// signature "()I".
			if (id_calculateBlockSize == IntPtr.Zero)
				id_calculateBlockSize = JNIEnv.GetMethodID (class_ref, "calculateBlockSize", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_calculateBlockSize);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calculateBlockSize", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for the one-int-argument calculateByteOffsetIntoHapticData; its Func
		/// type carries the extra int.
		/// </summary>
		static Delegate cb_calculateByteOffsetIntoHapticData_I;
#pragma warning disable 0169
		static Delegate GetCalculateByteOffsetIntoHapticData_IHandler ()
		{
			if (cb_calculateByteOffsetIntoHapticData_I == null)
				cb_calculateByteOffsetIntoHapticData_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_CalculateByteOffsetIntoHapticData_I);
			return cb_calculateByteOffsetIntoHapticData_I;
		}

		/// <summary>
		/// p0 arrives from Java as a plain int and is passed unchanged to the managed method.
		/// </summary>
		static int n_CalculateByteOffsetIntoHapticData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return Java.Lang.Object.GetObject<HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CalculateByteOffsetIntoHapticData (p0);
		}
#pragma warning restore 0169

		static IntPtr id_calculateByteOffsetIntoHapticData_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='calculateByteOffsetIntoHapticData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("calculateByteOffsetIntoHapticData", "(I)I", "GetCalculateByteOffsetIntoHapticData_IHandler")]
		public override unsafe int CalculateByteOffsetIntoHapticData (int p0)
		{
			// The "(I)I" signature picks the overload taking a single int; the ID is cached after
			// the first call.
			if (id_calculateByteOffsetIntoHapticData_I == IntPtr.Zero)
				id_calculateByteOffsetIntoHapticData_I = JNIEnv.GetMethodID (class_ref, "calculateByteOffsetIntoHapticData", "(I)I");
			try {
				// Argument array for the JNI call, allocated on the stack and only valid until
				// this method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_calculateByteOffsetIntoHapticData_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "calculateByteOffsetIntoHapticData", "(I)I"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for Java's dispose, routed to a managed Dispose override.
		/// </summary>
		static Delegate cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the managed Dispose of the wrapper found for native__this, which for this type
			// calls back into Java's dispose.
			Java.Lang.Object.GetObject<HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Dispose ();
		}
#pragma warning restore 0169

		static IntPtr id_dispose;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public override unsafe void Dispose ()
		{
			// Calls the Java dispose method only; this override does not touch Handle or release
			// the managed wrapper.
			if (id_dispose == IntPtr.Zero)
				id_dispose = JNIEnv.GetMethodID (class_ref, "dispose", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_dispose);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dispose", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for setEncryptedHSI, whose Action type carries the buffer's JNI
		/// reference and an int.
		/// </summary>
		static Delegate cb_setEncryptedHSI_Ljava_nio_ByteBuffer_I;
#pragma warning disable 0169
		static Delegate GetSetEncryptedHSI_Ljava_nio_ByteBuffer_IHandler ()
		{
			if (cb_setEncryptedHSI_Ljava_nio_ByteBuffer_I == null)
				cb_setEncryptedHSI_Ljava_nio_ByteBuffer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetEncryptedHSI_Ljava_nio_ByteBuffer_I);
			return cb_setEncryptedHSI_Ljava_nio_ByteBuffer_I;
		}

		static void n_SetEncryptedHSI_Ljava_nio_ByteBuffer_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// Resolves the managed wrapper for the receiving Java object without taking over its
			// reference.
			global::Com.Immersion.Content.HapticHeaderUtils __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Content.HapticHeaderUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java ByteBuffer reference in a managed ByteBuffer; DoNotTransfer
			// leaves the caller's reference untouched.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEncryptedHSI (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setEncryptedHSI_Ljava_nio_ByteBuffer_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.content']/class[@name='HapticHeaderUtils']/method[@name='setEncryptedHSI' and count(parameter)=2 and parameter[1][@type='java.nio.ByteBuffer'] and parameter[2][@type='int']]"
		[Register ("setEncryptedHSI", "(Ljava/nio/ByteBuffer;I)V", "GetSetEncryptedHSI_Ljava_nio_ByteBuffer_IHandler")]
		public override unsafe void SetEncryptedHSI (global::Java.Nio.ByteBuffer p0, int p1)
		{
			// Signature "(Ljava/nio/ByteBuffer;I)V" picks the overload taking a ByteBuffer and an
			// int; the ID is cached after the first call.
			if (id_setEncryptedHSI_Ljava_nio_ByteBuffer_I == IntPtr.Zero)
				id_setEncryptedHSI_Ljava_nio_ByteBuffer_I = JNIEnv.GetMethodID (class_ref, "setEncryptedHSI", "(Ljava/nio/ByteBuffer;I)V");
			try {
				// Two stack-allocated slots: the buffer passed as a Java object reference, then
				// the int, in the order the signature lists them.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Same virtual versus nonvirtual split as the other instance wrappers; nothing is
				// returned, so any result stays in the Java object's state.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setEncryptedHSI_Ljava_nio_ByteBuffer_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEncryptedHSI", "(Ljava/nio/ByteBuffer;I)V"), __args);
			} finally {
			}
		}

	}
}
