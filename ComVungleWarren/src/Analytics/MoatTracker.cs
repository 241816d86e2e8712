/*
 * Binds the Java class com.vungle.warren.analytics.MoatTracker, which implements
 * IAnalyticsVideoTracker. Managed code can create one for a VideoView and drive it with start,
 * progress, volume and stop calls. Instances come from the static Connect factory, since the only
 * constructor wraps an existing Java reference. Each instance method packs its arguments into a
 * stack-allocated JNI argument buffer and calls the Java method by name and signature through
 * _members. Each Get…Handler and n_… pair lets Java call back into a managed subclass that
 * overrides the matching virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Vungle.Warren.Analytics
{
	[global::Android.Runtime.Register ("com/vungle/warren/analytics/MoatTracker", DoNotGenerateAcw=true)]
	public class MoatTracker : global::Java.Lang.Object, global::Com.Vungle.Warren.Analytics.IAnalyticsVideoTracker
	{
		/// <summary>
		/// Maps this constant to the Java static field VUNGLE_ID; being a C# const, its value is
		/// copied into calling assemblies at compile time.
		/// </summary>
		[Register ("VUNGLE_ID")]
		public const string VungleId = @"vunglenativevideo893259554489";

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/class[@name='MoatTracker']/method[@name='connect' and count(parameter)=2 and parameter[1][@type='android.widget.VideoView'] and parameter[2][@type='boolean']]"
		[Register ("connect", "(Landroid/widget/VideoView;Z)Lcom/vungle/warren/analytics/MoatTracker;", "")]
		public static unsafe global::Com.Vungle.Warren.Analytics.MoatTracker? Connect (global::Android.Widget.VideoView? p0, bool p1)
		{
			const string __id = "connect.(Landroid/widget/VideoView;Z)Lcom/vungle/warren/analytics/MoatTracker;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null VideoView is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// This is a static call, so no instance is needed; the JNI signature in __id must
			// match the Java method exactly or the method lookup fails.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Takes ownership of the returned local reference; a zero handle from a null Java
			// result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Vungle.Warren.Analytics.MoatTracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/class[@name='MoatTracker']/method[@name='onProgress' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onProgress", "(I)V", "GetOnProgress_IHandler")]
		public unsafe virtual void OnProgress (int p0)
		{
			const string __id = "onProgress.(I)V";
			// stackalloc keeps the one-element argument buffer on the stack for the duration of
			// the call, so no heap allocation is made per call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// For a managed subclass instance, the call is made non-virtually on this Java class,
			// so an override that calls base reaches the Java implementation instead of looping
			// back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_onProgress_I;
#pragma warning disable 0169
		static Delegate GetOnProgress_IHandler ()
		{
			// Built lazily on first request and then cached; JNINativeWrapper.CreateDelegate wraps
			// n_OnProgress_I so exceptions thrown in managed code are handled at the JNI boundary.
			if (cb_onProgress_I == null)
				cb_onProgress_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnProgress_I);
			return cb_onProgress_I;
		}

		static void n_OnProgress_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer leaves the reference owned by the incoming JNI call; the lookup finds
			// or creates the managed wrapper for the Java object.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Vungle.Warren.Analytics.MoatTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so a managed override of OnProgress runs.
			__this.OnProgress (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/class[@name='MoatTracker']/method[@name='setPlayerVolume' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setPlayerVolume", "(Z)V", "GetSetPlayerVolume_ZHandler")]
		public unsafe virtual void SetPlayerVolume (bool p0)
		{
			const string __id = "setPlayerVolume.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setPlayerVolume_Z;
#pragma warning disable 0169
		static Delegate GetSetPlayerVolume_ZHandler ()
		{
			if (cb_setPlayerVolume_Z == null)
				cb_setPlayerVolume_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPlayerVolume_Z);
			return cb_setPlayerVolume_Z;
		}

		static void n_SetPlayerVolume_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Vungle.Warren.Analytics.MoatTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPlayerVolume (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/class[@name='MoatTracker']/method[@name='start' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("start", "(I)V", "GetStart_IHandler")]
		public unsafe virtual void Start (int p0)
		{
			const string __id = "start.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_start_I;
#pragma warning disable 0169
		static Delegate GetStart_IHandler ()
		{
			if (cb_start_I == null)
				cb_start_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Start_I);
			return cb_start_I;
		}

		static void n_Start_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Vungle.Warren.Analytics.MoatTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Start (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/class[@name='MoatTracker']/method[@name='stop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public unsafe virtual void Stop ()
		{
			const string __id = "stop.()V";
			// stop takes no parameters, so a null argument pointer is passed instead of a buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Vungle.Warren.Analytics.MoatTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the Java class reference and the method IDs, keyed by name and signature; every
		/// call in this class shares it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/vungle/warren/analytics/MoatTracker", typeof (MoatTracker));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Together with ThresholdClass and ThresholdType, this tells the binding runtime which
		/// Java class and managed type this binding belongs to, so it can tell this type apart from
		/// managed subclasses.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime when it wraps an existing Java object; transfer says whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected MoatTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
