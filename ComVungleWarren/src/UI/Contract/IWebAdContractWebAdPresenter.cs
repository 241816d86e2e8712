/*
 * Binds a Java web-ad presenter that extends the advertisement presenter interface and adds one
 * boolean setter.
 */
namespace Com.Vungle.Warren.UI.Contract {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/WebAdContract$WebAdPresenter", "", "Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdPresenterInvoker")]
	public interface IWebAdContractWebAdPresenter : global::Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenter, global::JavascriptBridge.IMraidHandler, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// "(Z)V" carries a single Java boolean with no result.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setAdVisibility", "(Z)V", "GetSetAdVisibility_ZHandler:Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetAdVisibility (bool p0);
	}
}
