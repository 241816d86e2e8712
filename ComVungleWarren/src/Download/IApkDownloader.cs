/*
 * Declares the managed view of the Java interface com.vungle.warren.download.ApkDownloader. It has
 * a check that takes a Context, an int and a boolean and returns a boolean, and a download call
 * that takes a Context and a string. Java objects that implement it are reached through the named
 * invoker type. A managed implementation is called from Java through the handler named in each
 * method's Register attribute.
 */
using Android.Runtime;

namespace Com.Vungle.Warren.Download
{
	/// <summary>
	/// IJavaObject requires a Java handle, so managed implementations normally derive from
	/// Java.Lang.Object.
	/// </summary>
	[Register ("com/vungle/warren/download/ApkDownloader", "", "Com.Vungle.Warren.Download.IApkDownloaderInvoker")]
	public interface IApkDownloader : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.download']/interface[@name='ApkDownloader']/method[@name='canDownload' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("canDownload", "(Landroid/content/Context;IZ)Z", "GetCanDownload_Landroid_content_Context_IZHandler:Com.Vungle.Warren.Download.IApkDownloaderInvoker, Draronor.Advertising.Vungle.Binding")]
		bool CanDownload (global::Android.Content.Context p0, int p1, bool p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.download']/interface[@name='ApkDownloader']/method[@name='download' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("download", "(Landroid/content/Context;Ljava/lang/String;)V", "GetDownload_Landroid_content_Context_Ljava_lang_String_Handler:Com.Vungle.Warren.Download.IApkDownloaderInvoker, Draronor.Advertising.Vungle.Binding")]
		void Download (global::Android.Content.Context p0, string p1);
	}
}
