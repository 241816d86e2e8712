/*
 * Binds a Java web-ad view that extends the ad-view interface with two void methods, each taking
 * one boolean.
 */
namespace Com.Vungle.Warren.UI.Contract {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/WebAdContract$WebAdView", "", "Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdViewInvoker")]
	public interface IWebAdContractWebAdView : global::Com.Vungle.Warren.UI.Contract.IAdContractAdView, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Both members here share the descriptor "(Z)V" and differ only by Java name and connector
		/// handler.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setVisibility", "(Z)V", "GetSetVisibility_ZHandler:Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetVisibility (bool p0);
		[global::Android.Runtime.RegisterAttribute ("updateWindow", "(Z)V", "GetUpdateWindow_ZHandler:Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void UpdateWindow (bool p0);
	}
}
