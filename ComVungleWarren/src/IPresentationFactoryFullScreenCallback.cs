/*
 * Declares the Java nested interface PresentationFactory$FullScreenCallback, through which
 * IPresentationFactory.GetFullScreenPresentation reports back. Its single onResult method receives
 * an Android Pair together with a VungleException.
 */
using Android.Runtime;

namespace Com.Vungle.Warren
{
	/// <summary>
	/// The $ in the registered name is the JVM form of a nested type.
	/// </summary>
	[Register ("com/vungle/warren/PresentationFactory$FullScreenCallback", "", "Com.Vungle.Warren.IPresentationFactoryFullScreenCallbackInvoker")]
	public interface IPresentationFactoryFullScreenCallback : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PresentationFactory.FullScreenCallback']/method[@name='onResult' and count(parameter)=2 and parameter[1][@type='android.util.Pair'] and parameter[2][@type='com.vungle.warren.error.VungleException']]"
		[Register ("onResult", "(Landroid/util/Pair;Lcom/vungle/warren/error/VungleException;)V", "GetOnResult_Landroid_util_Pair_Lcom_vungle_warren_error_VungleException_Handler:Com.Vungle.Warren.IPresentationFactoryFullScreenCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnResult (global::Android.Util.Pair p0, global::Com.Vungle.Warren.Error.VungleException p1);
	}
}
