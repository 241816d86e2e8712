/*
 * Binds a generic Java adapter over T. One member turns Android ContentValues into a
 * Java.Lang.Object, another turns a Java.Lang.Object into ContentValues, and a third returns a
 * table name string.
 */
namespace Com.Vungle.Warren.Persistence {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/persistence/DBAdapter", "", "Com.Vungle.Warren.Persistence.IDBAdapterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IDBAdapter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("fromContentValues", "(Landroid/content/ContentValues;)Ljava/lang/Object;", "GetFromContentValues_Landroid_content_ContentValues_Handler:Com.Vungle.Warren.Persistence.IDBAdapterInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.Lang.Object FromContentValues (global::Android.Content.ContentValues p0);
		// Takes no arguments and returns a java.lang.String, marshaled to a C# string. The example
		// program prints this value for AdAssetDBAdapter and AdvertisementDBAdapter.
		[global::Android.Runtime.RegisterAttribute ("tableName", "()Ljava/lang/String;", "GetTableNameHandler:Com.Vungle.Warren.Persistence.IDBAdapterInvoker, Draronor.Advertising.Vungle.Binding")]
		string TableName ();
		// Because T is erased to Object, the C# compiler accepts any Java.Lang.Object here. A
		// value of the wrong Java type is not caught at compile time.
		[global::Android.Runtime.RegisterAttribute ("toContentValues", "(Ljava/lang/Object;)Landroid/content/ContentValues;", "GetToContentValues_Ljava_lang_Object_Handler:Com.Vungle.Warren.Persistence.IDBAdapterInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Android.Content.ContentValues ToContentValues (global::Java.Lang.Object p0);
	}
}
