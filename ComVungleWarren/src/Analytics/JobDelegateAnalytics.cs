/*
 * Wraps the Java class com.vungle.warren.analytics.JobDelegateAnalytics so managed code can call
 * its ping method, and so Java can reach a managed override of that method through the registered
 * handler. Outgoing calls go through the cached JNI members in _members. Incoming calls arrive at
 * n_Ping_arrayLjava_lang_String_, which finds the managed peer and dispatches to the virtual Ping.
 * There is no public constructor, so instances come only from wrapping Java objects that already
 * exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Vungle.Warren.Analytics
{
	[global::Android.Runtime.Register ("com/vungle/warren/analytics/JobDelegateAnalytics", DoNotGenerateAcw=true)]
	public class JobDelegateAnalytics : global::Java.Lang.Object
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/class[@name='JobDelegateAnalytics']/method[@name='ping' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[global::Android.Runtime.Register ("ping", "([Ljava/lang/String;)[Ljava/lang/String;", "GetPing_arrayLjava_lang_String_Handler")]
		public unsafe virtual global::System.String[]? Ping (global::System.String[]? p0)
		{
			const string __id = "ping.([Ljava/lang/String;)[Ljava/lang/String;";
			// Builds a Java String[] local reference from the managed array; a null p0 gives a
			// zero handle, which Java receives as null.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the conversion release the returned local reference once
				// its elements are copied into a new managed string array.
				return (string[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				// Runs even if the Java call throws: it copies the Java array's contents back into
				// p0, so changes Java made are visible, then frees the local reference. It is
				// skipped for null input because no Java array was made.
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
			// Created once and kept in a static field, so the same delegate is reused and stays
			// reachable while Java holds it as a native method.
			if (cb_ping_arrayLjava_lang_String_ == null)
				cb_ping_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Ping_arrayLjava_lang_String_);
			return cb_ping_arrayLjava_lang_String_;
		}

		static IntPtr n_Ping_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Vungle.Warren.Analytics.JobDelegateAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = (string[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			// Calls the virtual Ping so a managed override runs, then copies p0 back into the Java
			// array so the Java caller sees any in-place changes.
			var __ret = JNIEnv.NewArray (__this.Ping (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/vungle/warren/analytics/JobDelegateAnalytics", typeof (JobDelegateAnalytics));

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

		protected JobDelegateAnalytics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
