/*
 * Binds the Java class com.vungle.warren.analytics.VungleAnalytics, which is built from a
 * VungleApiClient and has one ping method that takes and returns a string array. The public
 * constructor creates the Java object over JNI, while the protected one wraps a Java object that
 * already exists. Outgoing ping calls go through _members. Incoming calls from Java arrive at
 * n_Ping_arrayLjava_lang_String_ and dispatch to the virtual Ping, so a managed subclass can
 * override it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Vungle.Warren.Analytics
{
	[global::Android.Runtime.Register ("com/vungle/warren/analytics/VungleAnalytics", DoNotGenerateAcw=true)]
	public class VungleAnalytics : global::Java.Lang.Object
	{
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.vungle.warren.analytics']/class[@name='VungleAnalytics']/constructor[@name='VungleAnalytics' and count(parameter)=1 and parameter[1][@type='com.vungle.warren.VungleApiClient']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/vungle/warren/VungleApiClient;)V", "")]
		public unsafe VungleAnalytics (global::Com.Vungle.Warren.VungleApiClient? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime is activating this managed object for a
			// Java instance that already exists; returning here avoids creating a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/vungle/warren/VungleApiClient;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null client is passed as a zero handle, so Java receives null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			// Passing GetType() makes a managed subclass instantiate its own generated Java class
			// instead of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// The handle must be set before FinishCreateInstance runs the Java constructor, so
			// that callbacks made during construction can find this managed peer; the local
			// reference is taken over as this object's handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/class[@name='VungleAnalytics']/method[@name='ping' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[global::Android.Runtime.Register ("ping", "([Ljava/lang/String;)[Ljava/lang/String;", "GetPing_arrayLjava_lang_String_Handler")]
		public unsafe virtual global::System.String[]? Ping (global::System.String[]? p0)
		{
			const string __id = "ping.([Ljava/lang/String;)[Ljava/lang/String;";
			// A Java copy of p0 is made here; the finally block copies Java's changes back into p0
			// and frees the copy, even when the call throws.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (string[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate? cb_ping_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPing_arrayLjava_lang_String_Handler ()
		{
			if (cb_ping_arrayLjava_lang_String_ == null)
				cb_ping_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Ping_arrayLjava_lang_String_);
			return cb_ping_arrayLjava_lang_String_;
		}

		static IntPtr n_Ping_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Vungle.Warren.Analytics.VungleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = (string[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			// Ping may be overridden; its result becomes a new Java array that is handed back to
			// the Java caller.
			var __ret = JNIEnv.NewArray (__this.Ping (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the Java class and the method IDs for this class, looked up by name and JNI
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/vungle/warren/analytics/VungleAnalytics", typeof (VungleAnalytics));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected VungleAnalytics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
