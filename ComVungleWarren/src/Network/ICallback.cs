/*
 * Declares the callback that ICall.Enqueue takes, through which Java code reports a call's outcome
 * by invoking OnFailure or OnResponse with the originating call.
 */
namespace Com.Vungle.Warren.Network {
	/// <summary>
	/// The Java type parameter T is kept only as metadata, so managed implementers see a
	/// non-generic interface.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/network/Callback", "", "Com.Vungle.Warren.Network.ICallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface ICallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Exactly one of OnFailure or OnResponse is expected per call. The Throwable arrives as a
		// Java peer and is not a managed exception.
		[global::Android.Runtime.RegisterAttribute ("onFailure", "(Lcom/vungle/warren/network/Call;Ljava/lang/Throwable;)V", "GetOnFailure_Lcom_vungle_warren_network_Call_Ljava_lang_Throwable_Handler:Com.Vungle.Warren.Network.ICallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnFailure (global::Com.Vungle.Warren.Network.ICall p0, global::Java.Lang.Throwable p1);
		// The descriptor lists Call then Response, and must match the Java method exactly, or
		// native registration of this member fails.
		[global::Android.Runtime.RegisterAttribute ("onResponse", "(Lcom/vungle/warren/network/Call;Lcom/vungle/warren/network/Response;)V", "GetOnResponse_Lcom_vungle_warren_network_Call_Lcom_vungle_warren_network_Response_Handler:Com.Vungle.Warren.Network.ICallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnResponse (global::Com.Vungle.Warren.Network.ICall p0, global::Com.Vungle.Warren.Network.Response p1);
	}
}
