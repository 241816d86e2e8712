/*
 * Declares the managed side of a Java interface whose members take and return java.io.File
 * handles, long timestamps and a string. Each member's RegisterAttribute pairs a Java method name
 * with its JNI descriptor. Calls from managed code therefore reach the Java method with exactly
 * that signature. Java calls into a managed implementation go through the handler that the
 * connector names.
 */
namespace Com.Vungle.Warren.Downloader {
	/// <summary>
	/// Each connector string names the invoker type and the binding assembly
	/// "Draronor.Advertising.Vungle.Binding". If either is renamed, Java-to-managed callbacks for this
	/// interface can no longer be resolved.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/downloader/DownloaderCache", "", "Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker")]
	public interface IDownloaderCache : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// In a JNI descriptor V is void, Z boolean, J long and L…; a class, so "()V" means no
		/// arguments and no result. If a C# type here changes without the descriptor changing too,
		/// the two no longer describe the same method.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("clear", "()V", "GetClearHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void Clear ();
		[global::Android.Runtime.RegisterAttribute ("deleteAndRemove", "(Ljava/io/File;)Z", "GetDeleteAndRemove_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		bool DeleteAndRemove (global::Java.IO.File p0);
		[global::Android.Runtime.RegisterAttribute ("deleteContents", "(Ljava/io/File;)Z", "GetDeleteContents_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		bool DeleteContents (global::Java.IO.File p0);
		/// <summary>
		/// "(Ljava/io/File;)J" takes one File and returns a Java long. A Java long is 64-bit like
		/// C# long, so the value is not narrowed on the way across.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getCacheUpdateTimestamp", "(Ljava/io/File;)J", "GetGetCacheUpdateTimestamp_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		long GetCacheUpdateTimestamp (global::Java.IO.File p0);
		[global::Android.Runtime.RegisterAttribute ("getFile", "(Ljava/lang/String;)Ljava/io/File;", "GetGetFile_Ljava_lang_String_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.IO.File GetFile (string p0);
		[global::Android.Runtime.RegisterAttribute ("getMetaFile", "(Ljava/io/File;)Ljava/io/File;", "GetGetMetaFile_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.IO.File GetMetaFile (global::Java.IO.File p0);
		[global::Android.Runtime.RegisterAttribute ("init", "()V", "GetInitHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void Init ();
		/// <summary>
		/// "(Ljava/io/File;J)V" means a File followed by a long, with no result. The C# parameter
		/// order must follow the descriptor's order.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("onCacheHit", "(Ljava/io/File;J)V", "GetOnCacheHit_Ljava_io_File_JHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnCacheHit (global::Java.IO.File p0, long p1);
		/// <summary>
		/// The descriptor names only java/util/List because Java erases generics. The File element
		/// type comes from the managed return type alone.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("purge", "()Ljava/util/List;", "GetPurgeHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		global::System.Collections.Generic.IList<global::Java.IO.File> Purge ();
		/// <summary>
		/// This has the same descriptor shape as OnCacheHit, a File and a long returning void, so
		/// only the Java method name tells the two registrations apart.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setCacheLastUpdateTimestamp", "(Ljava/io/File;J)V", "GetSetCacheLastUpdateTimestamp_Ljava_io_File_JHandler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetCacheLastUpdateTimestamp (global::Java.IO.File p0, long p1);
		[global::Android.Runtime.RegisterAttribute ("startTracking", "(Ljava/io/File;)V", "GetStartTracking_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void StartTracking (global::Java.IO.File p0);
		[global::Android.Runtime.RegisterAttribute ("stopTracking", "(Ljava/io/File;)V", "GetStopTracking_Ljava_io_File_Handler:Com.Vungle.Warren.Downloader.IDownloaderCacheInvoker, Draronor.Advertising.Vungle.Binding")]
		void StopTracking (global::Java.IO.File p0);
	}
}
