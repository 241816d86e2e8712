/*
 * Declares the Java interface com.vungle.warren.PresentationFactory for managed code. Both
 * presentation methods return void and take a callback as their last argument, so their results
 * reach the caller through IPresentationFactoryFullScreenCallback or
 * IPresentationFactoryViewCallback rather than through a return value. saveState writes into a
 * Bundle the caller supplies, and getFullScreenPresentation also takes a Bundle. The JNI
 * signatures use $ for nested Java types such as PresentationFactory$FullScreenCallback, while the
 * managed side flattens them into top-level interface names.
 */
using Android.Runtime;

namespace Com.Vungle.Warren
{
	/// <summary>
	/// Each method's parameter order and types must match its JNI signature exactly. The
	/// eight-parameter full-screen method is bound as Context, string, FullAdWidget, IOptionsState,
	/// ICloseDelegate, IOrientationDelegate, Bundle and callback, in that order. Changing one side
	/// without the other breaks the method lookup.
	/// </summary>
	[Register ("com/vungle/warren/PresentationFactory", "", "Com.Vungle.Warren.IPresentationFactoryInvoker")]
	public interface IPresentationFactory : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PresentationFactory']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler:Com.Vungle.Warren.IPresentationFactoryInvoker, Draronor.Advertising.Vungle.Binding")]
		void Destroy ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PresentationFactory']/method[@name='getFullScreenPresentation' and count(parameter)=8 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.vungle.warren.ui.view.FullAdWidget'] and parameter[4][@type='com.vungle.warren.ui.state.OptionsState'] and parameter[5][@type='com.vungle.warren.ui.CloseDelegate'] and parameter[6][@type='com.vungle.warren.ui.OrientationDelegate'] and parameter[7][@type='android.os.Bundle'] and parameter[8][@type='com.vungle.warren.PresentationFactory.FullScreenCallback']]"
		[Register ("getFullScreenPresentation", "(Landroid/content/Context;Ljava/lang/String;Lcom/vungle/warren/ui/view/FullAdWidget;Lcom/vungle/warren/ui/state/OptionsState;Lcom/vungle/warren/ui/CloseDelegate;Lcom/vungle/warren/ui/OrientationDelegate;Landroid/os/Bundle;Lcom/vungle/warren/PresentationFactory$FullScreenCallback;)V", "GetGetFullScreenPresentation_Landroid_content_Context_Ljava_lang_String_Lcom_vungle_warren_ui_view_FullAdWidget_Lcom_vungle_warren_ui_state_OptionsState_Lcom_vungle_warren_ui_CloseDelegate_Lcom_vungle_warren_ui_OrientationDelegate_Landroid_os_Bundle_Lcom_vungle_warren_PresentationFactory_FullScreenCallback_Handler:Com.Vungle.Warren.IPresentationFactoryInvoker, Draronor.Advertising.Vungle.Binding")]
		void GetFullScreenPresentation (global::Android.Content.Context p0, string p1, global::Com.Vungle.Warren.UI.View.FullAdWidget p2, global::Com.Vungle.Warren.UI.State.IOptionsState p3, global::Com.Vungle.Warren.UI.ICloseDelegate p4, global::Com.Vungle.Warren.UI.IOrientationDelegate p5, global::Android.OS.Bundle p6, global::Com.Vungle.Warren.IPresentationFactoryFullScreenCallback p7);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PresentationFactory']/method[@name='getNativeViewPresentation' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.vungle.warren.AdConfig'] and parameter[3][@type='com.vungle.warren.ui.CloseDelegate'] and parameter[4][@type='com.vungle.warren.PresentationFactory.ViewCallback']]"
		[Register ("getNativeViewPresentation", "(Ljava/lang/String;Lcom/vungle/warren/AdConfig;Lcom/vungle/warren/ui/CloseDelegate;Lcom/vungle/warren/PresentationFactory$ViewCallback;)V", "GetGetNativeViewPresentation_Ljava_lang_String_Lcom_vungle_warren_AdConfig_Lcom_vungle_warren_ui_CloseDelegate_Lcom_vungle_warren_PresentationFactory_ViewCallback_Handler:Com.Vungle.Warren.IPresentationFactoryInvoker, Draronor.Advertising.Vungle.Binding")]
		void GetNativeViewPresentation (string p0, global::Com.Vungle.Warren.AdConfig p1, global::Com.Vungle.Warren.UI.ICloseDelegate p2, global::Com.Vungle.Warren.IPresentationFactoryViewCallback p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PresentationFactory']/method[@name='saveState' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("saveState", "(Landroid/os/Bundle;)V", "GetSaveState_Landroid_os_Bundle_Handler:Com.Vungle.Warren.IPresentationFactoryInvoker, Draronor.Advertising.Vungle.Binding")]
		void SaveState (global::Android.OS.Bundle p0);
	}
}
