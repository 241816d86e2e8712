/*
 * Binds a generic Java call interface over T. Its members either take an ICallback or return a
 * Response peer, and T appears in neither managed signature.
 */
namespace Com.Vungle.Warren.Network {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/network/Call", "", "Com.Vungle.Warren.Network.ICallInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface ICall : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("enqueue", "(Lcom/vungle/warren/network/Callback;)V", "GetEnqueue_Lcom_vungle_warren_network_Callback_Handler:Com.Vungle.Warren.Network.ICallInvoker, Draronor.Advertising.Vungle.Binding")]
		void Enqueue (global::Com.Vungle.Warren.Network.ICallback p0);
		// The descriptor returns com/vungle/warren/network/Response, the Java class whose managed
		// peer is shown as Response, rather than anything typed by T.
		[global::Android.Runtime.RegisterAttribute ("execute", "()Lcom/vungle/warren/network/Response;", "GetExecuteHandler:Com.Vungle.Warren.Network.ICallInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Com.Vungle.Warren.Network.Response Execute ();
	}
}
