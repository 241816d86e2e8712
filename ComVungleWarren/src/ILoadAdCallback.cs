/*
 * Declares the Java interface com.vungle.warren.LoadAdCallback for managed code, with one
 * notification that carries a string and another that carries a string and a VungleException. Java
 * reaches a managed implementation through the handlers named in the Register attributes, and a
 * Java implementation is wrapped by the named invoker.
 */
using Android.Runtime;

namespace Com.Vungle.Warren
{
	/// <summary>
	/// An implementation must be Java-backed, since the interface extends IJavaObject.
	/// </summary>
	[Register ("com/vungle/warren/LoadAdCallback", "", "Com.Vungle.Warren.ILoadAdCallbackInvoker")]
	public interface ILoadAdCallback : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='LoadAdCallback']/method[@name='onAdLoad' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdLoad", "(Ljava/lang/String;)V", "GetOnAdLoad_Ljava_lang_String_Handler:Com.Vungle.Warren.ILoadAdCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnAdLoad (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='LoadAdCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.vungle.warren.error.VungleException']]"
		[Register ("onError", "(Ljava/lang/String;Lcom/vungle/warren/error/VungleException;)V", "GetOnError_Ljava_lang_String_Lcom_vungle_warren_error_VungleException_Handler:Com.Vungle.Warren.ILoadAdCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnError (string p0, global::Com.Vungle.Warren.Error.VungleException p1);
	}
}
