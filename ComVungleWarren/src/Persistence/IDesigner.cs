/*
 * Binds a Java interface that exposes a cache directory as a File, clears a cache, and takes a
 * string to delete assets or look up an asset directory.
 */
namespace Com.Vungle.Warren.Persistence {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/persistence/Designer", "", "Com.Vungle.Warren.Persistence.IDesignerInvoker")]
	public interface IDesigner : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The Java getter getCacheDirectory appears as a read-only property. The RegisterAttribute
		/// sits on the get accessor, so each read of the property calls that Java method.
		/// </summary>
		global::Java.IO.File CacheDirectory {
			[global::Android.Runtime.RegisterAttribute ("getCacheDirectory", "()Ljava/io/File;", "GetGetCacheDirectoryHandler:Com.Vungle.Warren.Persistence.IDesignerInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		[global::Android.Runtime.RegisterAttribute ("clearCache", "()V", "GetClearCacheHandler:Com.Vungle.Warren.Persistence.IDesignerInvoker, Draronor.Advertising.Vungle.Binding")]
		void ClearCache ();
		[global::Android.Runtime.RegisterAttribute ("deleteAssets", "(Ljava/lang/String;)V", "GetDeleteAssets_Ljava_lang_String_Handler:Com.Vungle.Warren.Persistence.IDesignerInvoker, Draronor.Advertising.Vungle.Binding")]
		void DeleteAssets (string p0);
		/// <summary>
		/// Takes the same single string as DeleteAssets but returns a java.io.File instead of void.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getAssetDirectory", "(Ljava/lang/String;)Ljava/io/File;", "GetGetAssetDirectory_Ljava_lang_String_Handler:Com.Vungle.Warren.Persistence.IDesignerInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.IO.File GetAssetDirectory (string p0);
	}
}
