/*
 * Wraps a Java RuntimeInfo object for .NET over JNI. Four static int fields and one static int
 * method are reached with JNI IDs. Each ID is looked up on first use, cached in a static field and
 * resolved against class_ref. AreHapticsEnabled, Mute and Unmute are virtual and call into the
 * Java object. Each of them also has a cached handler delegate and an n_ callback, so Java can
 * call into a .NET override. The parameterless constructor creates the Java object and takes
 * another creation path when the runtime type is a .NET subclass.
 */
using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/utils/RuntimeInfo", DoNotGenerateAcw=true)]
	public class RuntimeInfo : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']/field[@name='b0415Е0415ЕЕ0415']"
		[Register ("b0415Е0415ЕЕ0415")]
		public unsafe static int B0415Е0415ЕЕ0415 {
			// The first get or set fetches the ID of the int field b0415Е0415ЕЕ0415 and stores it.
			// Each get then reads the live value from the Java class.
			get {
				if (b0415Е0415ЕЕ0415_jfieldId == IntPtr.Zero)
					b0415Е0415ЕЕ0415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0415Е0415ЕЕ0415", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, b0415Е0415ЕЕ0415_jfieldId);
				return __ret;
			}
			set {
				if (b0415Е0415ЕЕ0415_jfieldId == IntPtr.Zero)
					b0415Е0415ЕЕ0415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0415Е0415ЕЕ0415", "I");
				try {
					// The value goes straight to the Java static field, where Java code and every
					// later get see it.
					JNIEnv.SetStaticField (class_ref, b0415Е0415ЕЕ0415_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Stays IntPtr.Zero until the first get or set of the property above.
		/// </summary>
		static IntPtr b0415Е0415ЕЕ0415_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']/field[@name='bЕ04150415ЕЕ0415']"
		[Register ("bЕ04150415ЕЕ0415")]
		public unsafe static int BЕ04150415ЕЕ0415 {
			// Same cached-ID read as above, here for bЕ04150415ЕЕ0415.
			get {
				if (bЕ04150415ЕЕ0415_jfieldId == IntPtr.Zero)
					bЕ04150415ЕЕ0415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ04150415ЕЕ0415", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, bЕ04150415ЕЕ0415_jfieldId);
				return __ret;
			}
			set {
				if (bЕ04150415ЕЕ0415_jfieldId == IntPtr.Zero)
					bЕ04150415ЕЕ0415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ04150415ЕЕ0415", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЕ04150415ЕЕ0415_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bЕ04150415ЕЕ0415_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']/field[@name='bЕЕ0415ЕЕ0415']"
		[Register ("bЕЕ0415ЕЕ0415")]
		public unsafe static int BЕЕ0415ЕЕ0415 {
			// Same cached-ID read as above, here for bЕЕ0415ЕЕ0415.
			get {
				if (bЕЕ0415ЕЕ0415_jfieldId == IntPtr.Zero)
					bЕЕ0415ЕЕ0415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕЕ0415ЕЕ0415", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, bЕЕ0415ЕЕ0415_jfieldId);
				return __ret;
			}
			set {
				if (bЕЕ0415ЕЕ0415_jfieldId == IntPtr.Zero)
					bЕЕ0415ЕЕ0415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕЕ0415ЕЕ0415", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЕЕ0415ЕЕ0415_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bЕЕ0415ЕЕ0415_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']/field[@name='bЕЕЕ0415Е0415']"
		[Register ("bЕЕЕ0415Е0415")]
		public unsafe static int BЕЕЕ0415Е0415 {
			// Same cached-ID read as above, here for bЕЕЕ0415Е0415.
			get {
				if (bЕЕЕ0415Е0415_jfieldId == IntPtr.Zero)
					bЕЕЕ0415Е0415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕЕЕ0415Е0415", "I");
				int __ret = JNIEnv.GetStaticIntField (class_ref, bЕЕЕ0415Е0415_jfieldId);
				return __ret;
			}
			set {
				if (bЕЕЕ0415Е0415_jfieldId == IntPtr.Zero)
					bЕЕЕ0415Е0415_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕЕЕ0415Е0415", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЕЕЕ0415Е0415_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bЕЕЕ0415Е0415_jfieldId;

		/// <summary>
		/// Every field, method and constructor ID in this class is resolved against this class.
		/// java_class_handle is passed by reference so the lookup result can be kept.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/utils/RuntimeInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// The virtual methods below compare GetType() with ThresholdType to choose between a
		/// virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RuntimeInfo); }
		}

		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected RuntimeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the no-argument Java constructor. It is used only when the type is exactly
		/// RuntimeInfo.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']/constructor[@name='RuntimeInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RuntimeInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass is created from its own type by signature, so its Java type is
				// the one instantiated.
				if (GetType () != typeof (RuntimeInfo)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The local reference from StartCreateInstance is handed to this wrapper before
				// FinishCreateInstance runs the constructor.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate built once by GetAreHapticsEnabledHandler, so later requests reuse
		/// it.
		/// </summary>
		static Delegate cb_areHapticsEnabled;
#pragma warning disable 0169
		/// <summary>
		/// This is the handler named in the Register attribute of AreHapticsEnabled. It wraps
		/// n_AreHapticsEnabled so Java can call that method on a .NET subclass.
		/// </summary>
		static Delegate GetAreHapticsEnabledHandler ()
		{
			if (cb_areHapticsEnabled == null)
				cb_areHapticsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AreHapticsEnabled);
			return cb_areHapticsEnabled;
		}

		/// <summary>
		/// Runs when Java calls in. It finds the .NET wrapper for native__this without taking over
		/// the reference, then calls the virtual method so an override runs.
		/// </summary>
		static bool n_AreHapticsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Utils.RuntimeInfo __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Utils.RuntimeInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreHapticsEnabled ();
		}
#pragma warning restore 0169

		static IntPtr id_areHapticsEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']/method[@name='areHapticsEnabled' and count(parameter)=0]"
		[Register ("areHapticsEnabled", "()Z", "GetAreHapticsEnabledHandler")]
		public unsafe virtual bool AreHapticsEnabled ()
		{
			// The virtual method ID is cached once. The nonvirtual branch looks its ID up again on
			// every call.
			if (id_areHapticsEnabled == IntPtr.Zero)
				id_areHapticsEnabled = JNIEnv.GetMethodID (class_ref, "areHapticsEnabled", "()Z");
			try {

				// The exact type makes a normal virtual Java call. A subclass calls the
				// RuntimeInfo Java method nonvirtually, so the call cannot loop back through
				// n_AreHapticsEnabled into the override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_areHapticsEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areHapticsEnabled", "()Z"));
			} finally {
			}
		}

		static IntPtr id_b041504150415ЕЕ0415;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']/method[@name='b041504150415ЕЕ0415' and count(parameter)=0]"
		[Register ("b041504150415ЕЕ0415", "()I", "")]
		public unsafe static int B041504150415ЕЕ0415 ()
		{
			// The static method ID is looked up on the first call and reused. The int result comes
			// straight from Java.
			if (id_b041504150415ЕЕ0415 == IntPtr.Zero)
				id_b041504150415ЕЕ0415 = JNIEnv.GetStaticMethodID (class_ref, "b041504150415ЕЕ0415", "()I");
			try {
				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_b041504150415ЕЕ0415);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Built once by GetMuteHandler and reused afterwards.
		/// </summary>
		static Delegate cb_mute;
#pragma warning disable 0169
		static Delegate GetMuteHandler ()
		{
			if (cb_mute == null)
				cb_mute = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Mute);
			return cb_mute;
		}

		/// <summary>
		/// Java calls into Mute through this callback. It finds the existing .NET wrapper without
		/// taking over the reference.
		/// </summary>
		static void n_Mute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Utils.RuntimeInfo __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Utils.RuntimeInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Mute ();
		}
#pragma warning restore 0169

		static IntPtr id_mute;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']/method[@name='mute' and count(parameter)=0]"
		[Register ("mute", "()V", "GetMuteHandler")]
		public unsafe virtual void Mute ()
		{
			// The cached ID is only used on the virtual path below.
			if (id_mute == IntPtr.Zero)
				id_mute = JNIEnv.GetMethodID (class_ref, "mute", "()V");
			try {

				// A subclass calls the RuntimeInfo Java method nonvirtually so the n_Mute callback
				// cannot call the override again.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_mute);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mute", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Built once by GetUnmuteHandler and reused afterwards.
		/// </summary>
		static Delegate cb_unmute;
#pragma warning disable 0169
		static Delegate GetUnmuteHandler ()
		{
			if (cb_unmute == null)
				cb_unmute = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Unmute);
			return cb_unmute;
		}

		/// <summary>
		/// Java calls into Unmute through this callback, which calls the virtual Unmute so a .NET
		/// override runs.
		/// </summary>
		static void n_Unmute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Utils.RuntimeInfo __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Utils.RuntimeInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unmute ();
		}
#pragma warning restore 0169

		static IntPtr id_unmute;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.utils']/class[@name='RuntimeInfo']/method[@name='unmute' and count(parameter)=0]"
		[Register ("unmute", "()V", "GetUnmuteHandler")]
		public unsafe virtual void Unmute ()
		{
			// The ID for the virtual call is looked up once. The nonvirtual branch looks its ID up
			// on each call.
			if (id_unmute == IntPtr.Zero)
				id_unmute = JNIEnv.GetMethodID (class_ref, "unmute", "()V");
			try {

				// Same dispatch rule as Mute: a virtual call for the exact type and a nonvirtual
				// call for a subclass, so Java does not re-enter the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_unmute);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unmute", "()V"));
			} finally {
			}
		}

	}
}
