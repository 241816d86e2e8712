/*
 * Declares the Java callback interface com.vungle.warren.HeaderBiddingCallback for managed code.
 * Both methods take two strings and return nothing, so an implementation only receives
 * notifications. When a managed class implements it, Java calls arrive through the handlers named
 * in each Register attribute, which live in the invoker type.
 */
using Android.Runtime;

namespace Com.Vungle.Warren
{
	/// <summary>
	/// The third argument names the invoker class used to wrap a Java-side implementation when one
	/// is passed into managed code.
	/// </summary>
	[Register ("com/vungle/warren/HeaderBiddingCallback", "", "Com.Vungle.Warren.IHeaderBiddingCallbackInvoker")]
	public interface IHeaderBiddingCallback : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='HeaderBiddingCallback']/method[@name='adAvailableForBidToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("adAvailableForBidToken", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAdAvailableForBidToken_Ljava_lang_String_Ljava_lang_String_Handler:Com.Vungle.Warren.IHeaderBiddingCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void AdAvailableForBidToken (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='HeaderBiddingCallback']/method[@name='onBidTokenAvailable' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onBidTokenAvailable", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnBidTokenAvailable_Ljava_lang_String_Ljava_lang_String_Handler:Com.Vungle.Warren.IHeaderBiddingCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnBidTokenAvailable (string p0, string p1);
	}
}
