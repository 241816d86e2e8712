/*
 * Declares the Java interface com.vungle.warren.VungleNativeAd for managed code: renderNativeView
 * returns an Android View, setAdVisibility takes a boolean, and finishDisplayingAd takes nothing.
 * Each member's Register attribute fixes the Java name and JNI signature it binds to, and the
 * invoker handler used when Java calls a managed implementation.
 */
using Android.Runtime;

namespace Com.Vungle.Warren
{
	/// <summary>
	/// Java objects that implement this interface are wrapped by the named invoker;
	/// RenderNativeView is declared nullable, so callers must handle a missing View.
	/// </summary>
	[Register ("com/vungle/warren/VungleNativeAd", "", "Com.Vungle.Warren.IVungleNativeAdInvoker")]
	public interface IVungleNativeAd : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='VungleNativeAd']/method[@name='finishDisplayingAd' and count(parameter)=0]"
		[Register ("finishDisplayingAd", "()V", "GetFinishDisplayingAdHandler:Com.Vungle.Warren.IVungleNativeAdInvoker, Draronor.Advertising.Vungle.Binding")]
		void FinishDisplayingAd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='VungleNativeAd']/method[@name='renderNativeView' and count(parameter)=0]"
		[Register ("renderNativeView", "()Landroid/view/View;", "GetRenderNativeViewHandler:Com.Vungle.Warren.IVungleNativeAdInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Android.Views.View? RenderNativeView ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='VungleNativeAd']/method[@name='setAdVisibility' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAdVisibility", "(Z)V", "GetSetAdVisibility_ZHandler:Com.Vungle.Warren.IVungleNativeAdInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetAdVisibility (bool p0);
	}
}
