/*
 * Declares the Java interface com.vungle.warren.InitCallback so managed code can receive its three
 * notifications: onSuccess with no data, onError with a VungleException, and
 * onAutoCacheAdAvailable with a string. Each method's Register attribute gives the Java name and
 * JNI signature it must match, and the invoker handler that Java calls through.
 */
using Android.Runtime;

namespace Com.Vungle.Warren
{
	/// <summary>
	/// Because it extends IJavaObject, an implementation has to be a Java-backed object, usually a
	/// Java.Lang.Object subclass.
	/// </summary>
	[Register ("com/vungle/warren/InitCallback", "", "Com.Vungle.Warren.IInitCallbackInvoker")]
	public interface IInitCallback : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='InitCallback']/method[@name='onAutoCacheAdAvailable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAutoCacheAdAvailable", "(Ljava/lang/String;)V", "GetOnAutoCacheAdAvailable_Ljava_lang_String_Handler:Com.Vungle.Warren.IInitCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnAutoCacheAdAvailable (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='InitCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.vungle.warren.error.VungleException']]"
		[Register ("onError", "(Lcom/vungle/warren/error/VungleException;)V", "GetOnError_Lcom_vungle_warren_error_VungleException_Handler:Com.Vungle.Warren.IInitCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnError (global::Com.Vungle.Warren.Error.VungleException p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='InitCallback']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Vungle.Warren.IInitCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnSuccess ();
	}
}
