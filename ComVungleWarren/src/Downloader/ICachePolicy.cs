using Android.Runtime;

namespace Com.Vungle.Warren.Downloader
{
	/// <summary>
	/// The Java interface is generic in T, but the binding erases T to Java.Lang.Object, so type
	/// checks happen only at run time.
	/// </summary>
	[Register ("com/vungle/warren/downloader/CachePolicy", "", "Com.Vungle.Warren.Downloader.ICachePolicyInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface ICachePolicy : IJavaObject
	{
		// Untyped list because the Java type parameter is erased. It may be null.
		global::System.Collections.IList? OrderedCacheItems {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.downloader']/interface[@name='CachePolicy']/method[@name='getOrderedCacheItems' and count(parameter)=0 and count(//method[@name='getOrderedCacheItems' and count(parameter)=0])=1]"
			[Register ("getOrderedCacheItems", "()Ljava/util/List;", "GetGetOrderedCacheItemsHandler:Com.Vungle.Warren.Downloader.ICachePolicyInvoker, Draronor.Advertising.Vungle.Binding")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.downloader']/interface[@name='CachePolicy']/method[@name='clean' and count(parameter)=0]"
		[Register ("clean", "()V", "GetCleanHandler:Com.Vungle.Warren.Downloader.ICachePolicyInvoker, Draronor.Advertising.Vungle.Binding")]
		void Clean ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.downloader']/interface[@name='CachePolicy']/method[@name='load' and count(parameter)=0]"
		[Register ("load", "()V", "GetLoadHandler:Com.Vungle.Warren.Downloader.ICachePolicyInvoker, Draronor.Advertising.Vungle.Binding")]
		void Load ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.downloader']/interface[@name='CachePolicy']/method[@name='put' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='long']]"
		[Register ("put", "(Ljava/lang/Object;J)V", "GetPut_Ljava_lang_Object_JHandler:Com.Vungle.Warren.Downloader.ICachePolicyInvoker, Draronor.Advertising.Vungle.Binding")]
		void Put (global::Java.Lang.Object p0, long p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.downloader']/interface[@name='CachePolicy']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("remove", "(Ljava/lang/Object;)V", "GetRemove_Ljava_lang_Object_Handler:Com.Vungle.Warren.Downloader.ICachePolicyInvoker, Draronor.Advertising.Vungle.Binding")]
		void Remove (global::Java.Lang.Object p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.downloader']/interface[@name='CachePolicy']/method[@name='save' and count(parameter)=0]"
		[Register ("save", "()V", "GetSaveHandler:Com.Vungle.Warren.Downloader.ICachePolicyInvoker, Draronor.Advertising.Vungle.Binding")]
		void Save ();
	}
}
