/*
 * Binds a Java presenter interface that is generic over a view type and extends IMraidHandler. It
 * attaches to a view along with an IOptionsState, saves and restores state through IOptionsState,
 * and reports events to an IAdContractAdvertisementPresenterEventListener.
 */
namespace Com.Vungle.Warren.UI.Contract {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/AdContract$AdvertisementPresenter", "", "Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.vungle.warren.ui.contract.AdContract.AdView"})]
	public interface IAdContractAdvertisementPresenter : global::JavascriptBridge.IMraidHandler, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// The first parameter is erased to Java.Lang.Object, but the descriptor requires an
		// AdContract$AdView. The second is the IOptionsState peer.
		[global::Android.Runtime.RegisterAttribute ("attach", "(Lcom/vungle/warren/ui/contract/AdContract$AdView;Lcom/vungle/warren/ui/state/OptionsState;)V", "GetAttach_Lcom_vungle_warren_ui_contract_AdContract_AdView_Lcom_vungle_warren_ui_state_OptionsState_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void Attach (global::Java.Lang.Object p0, global::Com.Vungle.Warren.UI.State.IOptionsState p1);
		[global::Android.Runtime.RegisterAttribute ("detach", "(Z)V", "GetDetach_ZHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void Detach (bool p0);
		// Takes the same IOptionsState descriptor as RestoreFromSave. One passes state out of the
		// presenter and the other passes it in, both through that interface's get and put members.
		[global::Android.Runtime.RegisterAttribute ("generateSaveState", "(Lcom/vungle/warren/ui/state/OptionsState;)V", "GetGenerateSaveState_Lcom_vungle_warren_ui_state_OptionsState_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void GenerateSaveState (global::Com.Vungle.Warren.UI.State.IOptionsState p0);
		// The single string goes in and a Java boolean (Z) comes back as a C# bool.
		[global::Android.Runtime.RegisterAttribute ("handleExit", "(Ljava/lang/String;)Z", "GetHandleExit_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		bool HandleExit (string p0);
		[global::Android.Runtime.RegisterAttribute ("onViewConfigurationChanged", "()V", "GetOnViewConfigurationChangedHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnViewConfigurationChanged ();
		[global::Android.Runtime.RegisterAttribute ("restoreFromSave", "(Lcom/vungle/warren/ui/state/OptionsState;)V", "GetRestoreFromSave_Lcom_vungle_warren_ui_state_OptionsState_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void RestoreFromSave (global::Com.Vungle.Warren.UI.State.IOptionsState p0);
		// Accepts the listener interface shown in the next binding. That listener's OnError
		// receives a VungleException peer.
		[global::Android.Runtime.RegisterAttribute ("setEventListener", "(Lcom/vungle/warren/ui/contract/AdContract$AdvertisementPresenter$EventListener;)V", "GetSetEventListener_Lcom_vungle_warren_ui_contract_AdContract_AdvertisementPresenter_EventListener_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetEventListener (global::Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterEventListener p0);
		[global::Android.Runtime.RegisterAttribute ("start", "()V", "GetStartHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void Start ();
		// Unlike Start's "()V", stop takes one Java int, "(I)V".
		[global::Android.Runtime.RegisterAttribute ("stop", "(I)V", "GetStop_IHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void Stop (int p0);
	}
}
