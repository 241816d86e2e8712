/*
 * Binds a two-method Java callback interface. One method receives a VungleException with a string,
 * the other receives three strings.
 */
namespace Com.Vungle.Warren.UI.Contract {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/AdContract$AdvertisementPresenter$EventListener", "", "Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterEventListenerInvoker")]
	public interface IAdContractAdvertisementPresenterEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The descriptor takes a com/vungle/warren/error/VungleException, whose managed peer
		/// derives from Java.Lang.Exception, followed by a java.lang.String.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onError", "(Lcom/vungle/warren/error/VungleException;Ljava/lang/String;)V", "GetOnError_Lcom_vungle_warren_error_VungleException_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterEventListenerInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnError (global::Com.Vungle.Warren.Error.VungleException p0, string p1);
		/// <summary>
		/// Three java.lang.String values arrive as C# strings p0, p1 and p2, in descriptor order.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onNext", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnNext_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterEventListenerInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnNext (string p0, string p1, string p2);
	}
}
