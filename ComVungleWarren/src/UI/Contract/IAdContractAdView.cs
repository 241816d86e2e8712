/*
 * Binds a Java ad-view interface that is generic over a presenter type and declares about a dozen
 * void commands, a boolean property and a string property. Managed calls reach the Java methods
 * through the invoker type named in the attribute. Java calls into a managed implementation go
 * through the connector handlers.
 */
namespace Com.Vungle.Warren.UI.Contract {
	/// <summary>
	/// The bound says T must be a Java AdContract.AdvertisementPresenter. The presenter interface
	/// in turn bounds its own T to this view type, so the two are declared as a pair.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/AdContract$AdView", "", "Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.vungle.warren.ui.contract.AdContract.AdvertisementPresenter"})]
	public interface IAdContractAdView : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Java's hasWebView()Z becomes a read-only bool property, with the attribute on its get
		// accessor.
		bool HasWebView {
			[global::Android.Runtime.RegisterAttribute ("hasWebView", "()Z", "GetHasWebViewHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		string WebsiteUrl {
			[global::Android.Runtime.RegisterAttribute ("getWebsiteUrl", "()Ljava/lang/String;", "GetGetWebsiteUrlHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		// The Java name "close" with "()V" is also registered by ICloseDelegate. The connectors
		// name different invoker types, so each interface resolves its own handler.
		[global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void Close ();
		[global::Android.Runtime.RegisterAttribute ("destroyAdView", "()V", "GetDestroyAdViewHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void DestroyAdView ();
		[global::Android.Runtime.RegisterAttribute ("open", "(Ljava/lang/String;)V", "GetOpen_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void Open (string p0);
		[global::Android.Runtime.RegisterAttribute ("pauseWeb", "()V", "GetPauseWebHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void PauseWeb ();
		[global::Android.Runtime.RegisterAttribute ("removeWebView", "()V", "GetRemoveWebViewHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void RemoveWebView ();
		[global::Android.Runtime.RegisterAttribute ("resumeWeb", "()V", "GetResumeWebHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void ResumeWeb ();
		[global::Android.Runtime.RegisterAttribute ("setImmersiveMode", "()V", "GetSetImmersiveModeHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetImmersiveMode ();
		// Has the same Java name and "(I)V" descriptor as IOrientationDelegate.SetOrientation. A
		// C# class implementing both interfaces can satisfy both with one public
		// SetOrientation(int).
		[global::Android.Runtime.RegisterAttribute ("setOrientation", "(I)V", "GetSetOrientation_IHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetOrientation (int p0);
		// The parameter is typed Java.Lang.Object because T is erased, but the descriptor requires
		// an AdContract$AdvertisementPresenter. The C# compiler does not enforce that bound.
		[global::Android.Runtime.RegisterAttribute ("setPresenter", "(Lcom/vungle/warren/ui/contract/AdContract$AdvertisementPresenter;)V", "GetSetPresenter_Lcom_vungle_warren_ui_contract_AdContract_AdvertisementPresenter_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetPresenter (global::Java.Lang.Object p0);
		[global::Android.Runtime.RegisterAttribute ("showCloseButton", "()V", "GetShowCloseButtonHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void ShowCloseButton ();
		// The descriptor lists four java.lang.String values and then a
		// DialogInterface$OnClickListener, matching p0 to p4 in the same order.
		[global::Android.Runtime.RegisterAttribute ("showDialog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Landroid/content/DialogInterface$OnClickListener;)V", "GetShowDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_content_DialogInterface_OnClickListener_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void ShowDialog (string p0, string p1, string p2, string p3, global::Android.Content.IDialogInterfaceOnClickListener p4);
		[global::Android.Runtime.RegisterAttribute ("showWebsite", "(Ljava/lang/String;)V", "GetShowWebsite_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void ShowWebsite (string p0);
	}
}
