using System;
using Android.Runtime;

namespace Com.Vungle.Warren
{
	/// <summary>
	/// Playback callbacks. Each takes the same leading string identifier.
	/// </summary>
	[Register ("com/vungle/warren/PlayAdCallback", "", "Com.Vungle.Warren.IPlayAdCallbackInvoker")]
	public interface IPlayAdCallback : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PlayAdCallback']/method[@name='onAdClick' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdClick", "(Ljava/lang/String;)V", "GetOnAdClick_Ljava_lang_String_Handler:Com.Vungle.Warren.IPlayAdCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnAdClick (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PlayAdCallback']/method[@name='onAdEnd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdEnd", "(Ljava/lang/String;)V", "GetOnAdEnd_Ljava_lang_String_Handler:Com.Vungle.Warren.IPlayAdCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnAdEnd (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PlayAdCallback']/method[@name='onAdEnd' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Obsolete ("deprecated")]
		[Register ("onAdEnd", "(Ljava/lang/String;ZZ)V", "GetOnAdEnd_Ljava_lang_String_ZZHandler:Com.Vungle.Warren.IPlayAdCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnAdEnd (string p0, bool p1, bool p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PlayAdCallback']/method[@name='onAdLeftApplication' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdLeftApplication", "(Ljava/lang/String;)V", "GetOnAdLeftApplication_Ljava_lang_String_Handler:Com.Vungle.Warren.IPlayAdCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnAdLeftApplication (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PlayAdCallback']/method[@name='onAdRewarded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdRewarded", "(Ljava/lang/String;)V", "GetOnAdRewarded_Ljava_lang_String_Handler:Com.Vungle.Warren.IPlayAdCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnAdRewarded (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PlayAdCallback']/method[@name='onAdStart' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAdStart", "(Ljava/lang/String;)V", "GetOnAdStart_Ljava_lang_String_Handler:Com.Vungle.Warren.IPlayAdCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnAdStart (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='PlayAdCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.vungle.warren.error.VungleException']]"
		[Register ("onError", "(Ljava/lang/String;Lcom/vungle/warren/error/VungleException;)V", "GetOnError_Ljava_lang_String_Lcom_vungle_warren_error_VungleException_Handler:Com.Vungle.Warren.IPlayAdCallbackInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnError (string p0, global::Com.Vungle.Warren.Error.VungleException p1);
	}
}
