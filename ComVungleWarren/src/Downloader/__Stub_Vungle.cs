namespace Com.Vungle.Warren.Downloader {
	/// <summary>
	/// Each connector string names the invoker type and the binding assembly
	/// "Draronor.Advertising.Vungle.Binding". If either is renamed, Java-to-managed callbacks for this
	/// interface can no longer be resolved.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/downloader/DownloaderCache", "", "Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker")]
	public interface IDownloaderCache : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The JNI descriptor "()V" means no arguments and a void return. It must stay in step with
		/// the Java method, or the native registration for this member fails.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("clear", "()V", "GetClearHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void Clear ();
		[global::Android.Runtime.RegisterAttribute ("deleteAndRemove", "(Ljava/io/File;)Z", "GetDeleteAndRemove_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		bool DeleteAndRemove (global::Java.IO.File p0);
		[global::Android.Runtime.RegisterAttribute ("deleteContents", "(Ljava/io/File;)Z", "GetDeleteContents_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		bool DeleteContents (global::Java.IO.File p0);
		/// <summary>
		/// The return is a Java long (J). Its unit is not fixed by this contract, so it should be
		/// kept consistent with the value given to SetCacheLastUpdateTimestamp.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getCacheUpdateTimestamp", "(Ljava/io/File;)J", "GetGetCacheUpdateTimestamp_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		long GetCacheUpdateTimestamp (global::Java.IO.File p0);
		[global::Android.Runtime.RegisterAttribute ("getFile", "(Ljava/lang/String;)Ljava/io/File;", "GetGetFile_Ljava_lang_String_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.IO.File GetFile (string p0);
		[global::Android.Runtime.RegisterAttribute ("getMetaFile", "(Ljava/io/File;)Ljava/io/File;", "GetGetMetaFile_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.IO.File GetMetaFile (global::Java.IO.File p0);
		[global::Android.Runtime.RegisterAttribute ("init", "()V", "GetInitHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void Init ();
		/// <summary>
		/// The J in the descriptor is a Java long, which maps to the 64-bit C# long with no
		/// narrowing.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onCacheHit", "(Ljava/io/File;J)V", "GetOnCacheHit_Ljava_io_File_JHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnCacheHit (global::Java.IO.File p0, long p1);
		[global::Android.Runtime.RegisterAttribute ("purge", "()Ljava/util/List;", "GetPurgeHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		global::System.Collections.Generic.IList<global::Java.IO.File> Purge ();
		[global::Android.Runtime.RegisterAttribute ("setCacheLastUpdateTimestamp", "(Ljava/io/File;J)V", "GetSetCacheLastUpdateTimestamp_Ljava_io_File_JHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetCacheLastUpdateTimestamp (global::Java.IO.File p0, long p1);
		[global::Android.Runtime.RegisterAttribute ("startTracking", "(Ljava/io/File;)V", "GetStartTracking_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void StartTracking (global::Java.IO.File p0);
		[global::Android.Runtime.RegisterAttribute ("stopTracking", "(Ljava/io/File;)V", "GetStopTracking_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void StopTracking (global::Java.IO.File p0);
	}
}
namespace Com.Vungle.Warren.Network {
	/// <summary>
	/// This is a Java generic with type parameter T. The managed interface is not generic, so the
	/// response payload type is not checked at compile time.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/network/Call", "", "Com.Vungle.Warren.Network.ICallInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface ICall : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("enqueue", "(Lcom/vungle/warren/network/Callback;)V", "GetEnqueue_Lcom_vungle_warren_network_Callback_Handler:Com.Vungle.Warren.Network.ICallInvoker, Draronor.Advertising.Vungle.Binding")]
		void Enqueue (global::Com.Vungle.Warren.Network.ICallback p0);
		// Execute runs the call in the caller's thread and returns the Response directly. Enqueue
		// hands the result to a callback instead.
		[global::Android.Runtime.RegisterAttribute ("execute", "()Lcom/vungle/warren/network/Response;", "GetExecuteHandler:Com.Vungle.Warren.Network.ICallInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Com.Vungle.Warren.Network.Response Execute ();
	}
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/network/Callback", "", "Com.Vungle.Warren.Network.ICallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface ICallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Exactly one of OnFailure or OnResponse is expected per call. The Throwable arrives as a
		// Java peer and is not a managed exception.
		[global::Android.Runtime.RegisterAttribute ("onFailure", "(Lcom/vungle/warren/network/Call;Ljava/lang/Throwable;)V", "GetOnFailure_Lcom_vungle_warren_network_Call_Ljava_lang_Throwable_Handler:Com.Vungle.Warren.Network.ICallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnFailure (global::Com.Vungle.Warren.Network.ICall p0, global::Java.Lang.Throwable p1);
		[global::Android.Runtime.RegisterAttribute ("onResponse", "(Lcom/vungle/warren/network/Call;Lcom/vungle/warren/network/Response;)V", "GetOnResponse_Lcom_vungle_warren_network_Call_Lcom_vungle_warren_network_Response_Handler:Com.Vungle.Warren.Network.ICallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnResponse (global::Com.Vungle.Warren.Network.ICall p0, global::Com.Vungle.Warren.Network.Response p1);
	}
}
namespace Com.Vungle.Warren.Network.Converters {
	/// <summary>
	/// Both In and Out are erased to Java.Lang.Object. Convert therefore accepts and returns any
	/// Java peer, and the caller must cast the result.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/network/converters/Converter", "", "Com.Vungle.Warren.Network.Converters.IConverterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"In","Out"})]
	public interface IConverter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("convert", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetConvert_Ljava_lang_Object_Handler:Com.Vungle.Warren.Network.Converters.IConverterInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.Lang.Object Convert (global::Java.Lang.Object p0);
	}
}
namespace Com.Vungle.Warren.Persistence {
	/// <summary>
	/// T is erased. FromContentValues and ToContentValues work on Java.Lang.Object, and the row
	/// type is enforced only by the implementation.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/persistence/DBAdapter", "", "Com.Vungle.Warren.Persistence.IDBAdapterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IDBAdapter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("fromContentValues", "(Landroid/content/ContentValues;)Ljava/lang/Object;", "GetFromContentValues_Landroid_content_ContentValues_Handler:Com.Vungle.Warren.Persistence.IDBAdapterInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.Lang.Object FromContentValues (global::Android.Content.ContentValues p0);
		[global::Android.Runtime.RegisterAttribute ("tableName", "()Ljava/lang/String;", "GetTableNameHandler:Com.Vungle.Warren.Persistence.IDBAdapterInvoker, Draronor.Advertising.Vungle.Binding")]
		string TableName ();
		[global::Android.Runtime.RegisterAttribute ("toContentValues", "(Ljava/lang/Object;)Landroid/content/ContentValues;", "GetToContentValues_Ljava_lang_Object_Handler:Com.Vungle.Warren.Persistence.IDBAdapterInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Android.Content.ContentValues ToContentValues (global::Java.Lang.Object p0);
	}
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/persistence/Designer", "", "Com.Vungle.Warren.Persistence.IDesignerInvoker")]
	public interface IDesigner : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The getter is registered under the Java bean name getCacheDirectory. The attribute sits
		/// on the accessor, not on the property.
		/// </summary>
		global::Java.IO.File CacheDirectory {
			[global::Android.Runtime.RegisterAttribute ("getCacheDirectory", "()Ljava/io/File;", "GetGetCacheDirectoryHandler:Com.Vungle.Warren.Persistence.IDesignerInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		[global::Android.Runtime.RegisterAttribute ("clearCache", "()V", "GetClearCacheHandler:Com.Vungle.Warren.Persistence.IDesignerInvoker, Draronor.Advertising.Vungle.Binding")]
		void ClearCache ();
		[global::Android.Runtime.RegisterAttribute ("deleteAssets", "(Ljava/lang/String;)V", "GetDeleteAssets_Ljava_lang_String_Handler:Com.Vungle.Warren.Persistence.IDesignerInvoker, Draronor.Advertising.Vungle.Binding")]
		void DeleteAssets (string p0);
		[global::Android.Runtime.RegisterAttribute ("getAssetDirectory", "(Ljava/lang/String;)Ljava/io/File;", "GetGetAssetDirectory_Ljava_lang_String_Handler:Com.Vungle.Warren.Persistence.IDesignerInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.IO.File GetAssetDirectory (string p0);
	}
}
namespace Com.Vungle.Warren.UI {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/CloseDelegate", "", "Com.Vungle.Warren.UI.ICloseDelegateInvoker")]
	public interface ICloseDelegate : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler:Com.Vungle.Warren.UI.ICloseDelegateInvoker, Draronor.Advertising.Vungle.Binding")]
		void Close ();
	}
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/OrientationDelegate", "", "Com.Vungle.Warren.UI.IOrientationDelegateInvoker")]
	public interface IOrientationDelegate : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("setOrientation", "(I)V", "GetSetOrientation_IHandler:Com.Vungle.Warren.UI.IOrientationDelegateInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetOrientation (int p0);
	}
}
namespace Com.Vungle.Warren.UI.Contract {
	/// <summary>
	/// The type parameter is recorded only as metadata for Java. Managed code sees no generic type,
	/// so the compiler does not check what presenter type a view accepts.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/AdContract$AdView", "", "Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.vungle.warren.ui.contract.AdContract.AdvertisementPresenter"})]
	public interface IAdContractAdView : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// The property getters map to Java's hasWebView and getWebsiteUrl. Because the Java names
		// differ from the property names, the attribute must stay on the get accessor.
		bool HasWebView {
			[global::Android.Runtime.RegisterAttribute ("hasWebView", "()Z", "GetHasWebViewHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		string WebsiteUrl {
			[global::Android.Runtime.RegisterAttribute ("getWebsiteUrl", "()Ljava/lang/String;", "GetGetWebsiteUrlHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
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
		[global::Android.Runtime.RegisterAttribute ("setOrientation", "(I)V", "GetSetOrientation_IHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetOrientation (int p0);
		// The presenter is typed as Java.Lang.Object because the Java type parameter T is erased
		// to its bound. Any value passed must be a Java peer that implements
		// AdContract$AdvertisementPresenter, or the Java side fails its cast at run time.
		[global::Android.Runtime.RegisterAttribute ("setPresenter", "(Lcom/vungle/warren/ui/contract/AdContract$AdvertisementPresenter;)V", "GetSetPresenter_Lcom_vungle_warren_ui_contract_AdContract_AdvertisementPresenter_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetPresenter (global::Java.Lang.Object p0);
		[global::Android.Runtime.RegisterAttribute ("showCloseButton", "()V", "GetShowCloseButtonHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void ShowCloseButton ();
		// The four strings are passed positionally. The listener must be a Java peer implementing
		// DialogInterface$OnClickListener so Java can call it back.
		[global::Android.Runtime.RegisterAttribute ("showDialog", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Landroid/content/DialogInterface$OnClickListener;)V", "GetShowDialog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Landroid_content_DialogInterface_OnClickListener_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void ShowDialog (string p0, string p1, string p2, string p3, global::Android.Content.IDialogInterfaceOnClickListener p4);
		[global::Android.Runtime.RegisterAttribute ("showWebsite", "(Ljava/lang/String;)V", "GetShowWebsite_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void ShowWebsite (string p0);
	}
	/// <summary>
	/// This extends IMraidHandler as well. A managed implementation must also supply those members,
	/// and they are registered under that interface's own Java names.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/AdContract$AdvertisementPresenter", "", "Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.vungle.warren.ui.contract.AdContract.AdView"})]
	public interface IAdContractAdvertisementPresenter : global::JavascriptBridge.IMraidHandler, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// The first argument is an erased AdContract$AdView and must be a Java peer of that
		// interface. The JNI signature here has to match the Java method exactly, argument order
		// included, or the call is never bound.
		[global::Android.Runtime.RegisterAttribute ("attach", "(Lcom/vungle/warren/ui/contract/AdContract$AdView;Lcom/vungle/warren/ui/state/OptionsState;)V", "GetAttach_Lcom_vungle_warren_ui_contract_AdContract_AdView_Lcom_vungle_warren_ui_state_OptionsState_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void Attach (global::Java.Lang.Object p0, global::Com.Vungle.Warren.UI.State.IOptionsState p1);
		// The descriptor "(Z)V" takes a Java boolean that maps directly to C# bool.
		[global::Android.Runtime.RegisterAttribute ("detach", "(Z)V", "GetDetach_ZHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void Detach (bool p0);
		[global::Android.Runtime.RegisterAttribute ("generateSaveState", "(Lcom/vungle/warren/ui/state/OptionsState;)V", "GetGenerateSaveState_Lcom_vungle_warren_ui_state_OptionsState_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void GenerateSaveState (global::Com.Vungle.Warren.UI.State.IOptionsState p0);
		[global::Android.Runtime.RegisterAttribute ("handleExit", "(Ljava/lang/String;)Z", "GetHandleExit_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		bool HandleExit (string p0);
		[global::Android.Runtime.RegisterAttribute ("onViewConfigurationChanged", "()V", "GetOnViewConfigurationChangedHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnViewConfigurationChanged ();
		[global::Android.Runtime.RegisterAttribute ("restoreFromSave", "(Lcom/vungle/warren/ui/state/OptionsState;)V", "GetRestoreFromSave_Lcom_vungle_warren_ui_state_OptionsState_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void RestoreFromSave (global::Com.Vungle.Warren.UI.State.IOptionsState p0);
		[global::Android.Runtime.RegisterAttribute ("setEventListener", "(Lcom/vungle/warren/ui/contract/AdContract$AdvertisementPresenter$EventListener;)V", "GetSetEventListener_Lcom_vungle_warren_ui_contract_AdContract_AdvertisementPresenter_EventListener_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetEventListener (global::Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterEventListener p0);
		[global::Android.Runtime.RegisterAttribute ("start", "()V", "GetStartHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void Start ();
		// Stop takes a Java int (I), which maps to a 32-bit C# int.
		[global::Android.Runtime.RegisterAttribute ("stop", "(I)V", "GetStop_IHandler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void Stop (int p0);
	}
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/AdContract$AdvertisementPresenter$EventListener", "", "Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterEventListenerInvoker")]
	public interface IAdContractAdvertisementPresenterEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The exception arrives as a Java peer of VungleException. It is reported through this
		/// callback and is not thrown into managed code.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onError", "(Lcom/vungle/warren/error/VungleException;Ljava/lang/String;)V", "GetOnError_Lcom_vungle_warren_error_VungleException_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterEventListenerInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnError (global::Com.Vungle.Warren.Error.VungleException p0, string p1);
		[global::Android.Runtime.RegisterAttribute ("onNext", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnNext_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenterEventListenerInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnNext (string p0, string p1, string p2);
	}
	/// <summary>
	/// This interface restates the inherited interfaces. Implementers must satisfy
	/// IAdContractAdvertisementPresenter and IMraidHandler as well as SetAdVisibility.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/WebAdContract$WebAdPresenter", "", "Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdPresenterInvoker")]
	public interface IWebAdContractWebAdPresenter : global::Com.Vungle.Warren.UI.Contract.IAdContractAdvertisementPresenter, global::JavascriptBridge.IMraidHandler, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("setAdVisibility", "(Z)V", "GetSetAdVisibility_ZHandler:Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdPresenterInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetAdVisibility (bool p0);
	}
	/// <summary>
	/// A WebAdView is also an AdView. Both SetOrientation here and the one in IOrientationDelegate
	/// are registered with "(I)V", but through different invokers.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/contract/WebAdContract$WebAdView", "", "Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdViewInvoker")]
	public interface IWebAdContractWebAdView : global::Com.Vungle.Warren.UI.Contract.IAdContractAdView, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("setVisibility", "(Z)V", "GetSetVisibility_ZHandler:Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetVisibility (bool p0);
		[global::Android.Runtime.RegisterAttribute ("updateWindow", "(Z)V", "GetUpdateWindow_ZHandler:Com.Vungle.Warren.UI.Contract.IWebAdContractWebAdViewInvoker, Draronor.Advertising.Vungle.Binding")]
		void UpdateWindow (bool p0);
	}
}
namespace Com.Vungle.Warren.UI.State {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/state/OptionsState", "", "Com.Vungle.Warren.UI.State.IOptionsStateInvoker")]
	public interface IOptionsState : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("getBoolean", "(Ljava/lang/String;Z)Z", "GetGetBoolean_Ljava_lang_String_ZHandler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		bool GetBoolean (string p0, bool p1);
		/// <summary>
		/// The Java method returns a boxed Integer, so this can come back as null rather than an
		/// int. Read it through a null check before unboxing, even though a default value is passed
		/// in.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getInt", "(Ljava/lang/String;I)Ljava/lang/Integer;", "GetGetInt_Ljava_lang_String_IHandler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.Lang.Integer GetInt (string p0, int p1);
		[global::Android.Runtime.RegisterAttribute ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		string GetString (string p0);
		[global::Android.Runtime.RegisterAttribute ("put", "(Ljava/lang/String;Z)V", "GetPut_Ljava_lang_String_ZHandler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		void Put (string p0, bool p1);
		[global::Android.Runtime.RegisterAttribute ("put", "(Ljava/lang/String;I)V", "GetPut_Ljava_lang_String_IHandler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		void Put (string p0, int p1);
		[global::Android.Runtime.RegisterAttribute ("put", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPut_Ljava_lang_String_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		void Put (string p0, string p1);
	}
}
namespace Com.Vungle.Warren.Utility {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/utility/Executors", "", "Com.Vungle.Warren.Utility.IExecutorsInvoker")]
	public interface IExecutors : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Each executor is a Java ExecutorService peer. Work submitted to it must be a Java
		/// Runnable or Callable, not a managed delegate.
		/// </summary>
		global::Java.Util.Concurrent.IExecutorService ApiExecutor {
			[global::Android.Runtime.RegisterAttribute ("getApiExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetApiExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		global::Java.Util.Concurrent.IExecutorService BackgroundExecutor {
			[global::Android.Runtime.RegisterAttribute ("getBackgroundExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetBackgroundExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		global::Java.Util.Concurrent.IExecutorService IOExecutor {
			[global::Android.Runtime.RegisterAttribute ("getIOExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetIOExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		global::Java.Util.Concurrent.IExecutorService JobExecutor {
			[global::Android.Runtime.RegisterAttribute ("getJobExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetJobExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		global::Java.Util.Concurrent.IExecutorService UIExecutor {
			[global::Android.Runtime.RegisterAttribute ("getUIExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetUIExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}

	}
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/utility/Scheduler", "", "Com.Vungle.Warren.Utility.ISchedulerInvoker")]
	public interface IScheduler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Cancel takes the same string that was passed to the named Schedule overload. Tasks
		/// scheduled without a string cannot be reached here, only through CancelAll.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("cancel", "(Ljava/lang/String;)V", "GetCancel_Ljava_lang_String_Handler:Com.Vungle.Warren.Utility.ISchedulerInvoker, Draronor.Advertising.Vungle.Binding")]
		void Cancel (string p0);
		[global::Android.Runtime.RegisterAttribute ("cancelAll", "()V", "GetCancelAllHandler:Com.Vungle.Warren.Utility.ISchedulerInvoker, Draronor.Advertising.Vungle.Binding")]
		void CancelAll ();
		/// <summary>
		/// This overload and the one below share the Java name "schedule". The trailing J in each
		/// signature is a Java long, matching the C# long. The string parameter is present only in
		/// this overload, which is what Cancel takes by name.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("schedule", "(Ljava/lang/Runnable;Ljava/lang/String;J)V", "GetSchedule_Ljava_lang_Runnable_Ljava_lang_String_JHandler:Com.Vungle.Warren.Utility.ISchedulerInvoker, Draronor.Advertising.Vungle.Binding")]
		void Schedule (global::Java.Lang.IRunnable p0, string p1, long p2);
		[global::Android.Runtime.RegisterAttribute ("schedule", "(Ljava/lang/Runnable;J)V", "GetSchedule_Ljava_lang_Runnable_JHandler:Com.Vungle.Warren.Utility.ISchedulerInvoker, Draronor.Advertising.Vungle.Binding")]
		void Schedule (global::Java.Lang.IRunnable p0, long p1);
	}
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/utility/TimeoutProvider", "", "Com.Vungle.Warren.Utility.ITimeoutProviderInvoker")]
	public interface ITimeoutProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The getter maps to the Java getTimeout with descriptor "()J", a 64-bit long. The unit is
		/// not set by this contract.
		/// </summary>
		long Timeout {
			[global::Android.Runtime.RegisterAttribute ("getTimeout", "()J", "GetGetTimeoutHandler:Com.Vungle.Warren.Utility.ITimeoutProviderInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}

	}
}
