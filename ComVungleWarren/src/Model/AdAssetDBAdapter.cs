/*
 * Exposes a Java database helper class to .NET. The class holds the SQL that creates the adAsset
 * table and an instance TableName method that forwards to Java. A nested class holds a constant
 * for each column name. A managed caller constructs the wrapper, which builds the backing Java
 * object through JNI, and then calls TableName. Java can also call into a managed override of
 * tableName through the registered handler. The schema makes item_id unique and requires each
 * (local_path, ad_identifier) pair to be unique, with both of those columns NOT NULL.
 */
using Com.Vungle.Warren.Model;
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Vungle.Warren.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter']"
    [global::Android.Runtime.Register("com/vungle/warren/model/AdAssetDBAdapter", DoNotGenerateAcw=true)]
    public partial class AdAssetDBAdapter : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter']/field[@name='CREATE_ASSET_TABLE_QUERY']"
        [Register ("CREATE_ASSET_TABLE_QUERY")]
        public const string CreateAssetTableQuery = (string) "CREATE TABLE IF NOT EXISTS adAsset ( _id INTEGER PRIMARY KEY AUTOINCREMENT, item_id TEXT UNIQUE, paren_id TEXT , ad_identifier TEXT NOT NULL, server_path TEXT, local_path TEXT NOT NULL, file_status SHORT, file_type SHORT, file_size INT, retry_count SHORT, retry_error SHORT, unique ( local_path, ad_identifier ));";

        /// <summary>
        /// Single static description of the Java class, found by its JNI name and tied to this
        /// managed type. Its JniPeerType, InstanceMethods and ManagedPeerType back every property
        /// and call below, and it caches method IDs by their name-and-signature keys.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/vungle/warren/model/AdAssetDBAdapter", typeof (global::Com.Vungle.Warren.Model.AdAssetDBAdapter));

        /// <summary>
        /// Raw handle of the Java class reference held by _members, for code that needs the class
        /// itself rather than an instance; the handle is owned by _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared peer description, so helpers inherited from Java.Lang.Object resolve
        /// members against this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the runtime this binding's Java class and managed
        /// type, so it can tell an instance of exactly this type from an instance of a managed
        /// subclass when it dispatches calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists and creates none. The transfer argument decides
        /// whether this wrapper takes ownership of the given reference or leaves it with the
        /// caller.
        /// </summary>
        protected AdAssetDBAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter']/constructor[@name='AdAssetDBAdapter' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe AdAssetDBAdapter ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object already backs this instance, so creating a
            // second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing GetType() means a managed subclass gets its own Java class instantiated
                // instead of this one. The "()V" signature selects the parameterless Java
                // constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The wrapper takes over the returned local reference. The handle is set before
                // FinishCreateInstance runs, so the Java object is already linked to this wrapper
                // while its construction completes.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate shared by all instances once built; Java calls to tableName that are routed to
        /// managed code reach n_TableName through it.
        /// </summary>
        static Delegate cb_tableName;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in TableName's Register attribute. It builds the delegate on the
        /// first request and returns the same one after that.
        /// </summary>
        static Delegate GetTableNameHandler ()
        {
            if (cb_tableName == null)
                cb_tableName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TableName);
            return cb_tableName;
        }

        /// <summary>
        /// Entry point for Java. It resolves the managed wrapper from the Java this reference
        /// without taking ownership, calls TableName (possibly a managed override), and returns the
        /// result as a new Java string.
        /// </summary>
        static IntPtr n_TableName (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Vungle.Warren.Model.AdAssetDBAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Vungle.Warren.Model.AdAssetDBAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.TableName ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter']/method[@name='tableName' and count(parameter)=0]"
        [global::Android.Runtime.Register ("tableName", "()Ljava/lang/String;", "GetTableNameHandler")]
        public virtual unsafe string TableName ()
        {
            // Name plus JNI signature; _members uses this key to find the Java method ID and cache
            // it.
            const string __id = "tableName.()Ljava/lang/String;";
            try {
                // Invokes Java tableName with no arguments; the returned string arrives as a local
                // reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Copies the Java string into a managed string and releases the local reference,
                // as TransferLocalRef requires.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']"
        [global::Android.Runtime.Register ("com/vungle/warren/model/AdAssetDBAdapter$AdAssetColumns", DoNotGenerateAcw=true)]
        public abstract partial class AdAssetColumns : global::Java.Lang.Object
        {
            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_AD_ID']"
            [Register ("COLUMN_AD_ID")]
            public const string ColumnAdId = (string) "ad_identifier";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_FILE_SIZE']"
            [Register ("COLUMN_FILE_SIZE")]
            public const string ColumnFileSize = (string) "file_size";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_FILE_STATUS']"
            [Register ("COLUMN_FILE_STATUS")]
            public const string ColumnFileStatus = (string) "file_status";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_FILE_TYPE']"
            [Register ("COLUMN_FILE_TYPE")]
            public const string ColumnFileType = (string) "file_type";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_IDENTIFIER']"
            [Register ("COLUMN_IDENTIFIER")]
            public const string ColumnIdentifier = (string) "item_id";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_LOCAL_PATH']"
            [Register ("COLUMN_LOCAL_PATH")]
            public const string ColumnLocalPath = (string) "local_path";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_PARENT_ID']"
            [Register ("COLUMN_PARENT_ID")]
            public const string ColumnParentId = (string) "paren_id";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_RETRY_COUNT']"
            [Register ("COLUMN_RETRY_COUNT")]
            public const string ColumnRetryCount = (string) "retry_count";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_RETRY_ERROR']"
            [Register ("COLUMN_RETRY_ERROR")]
            public const string ColumnRetryError = (string) "retry_error";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='COLUMN_SERVER_PATH']"
            [Register ("COLUMN_SERVER_PATH")]
            public const string ColumnServerPath = (string) "server_path";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdAssetDBAdapter.AdAssetColumns']/field[@name='TABLE_NAME']"
            [Register ("TABLE_NAME")]
            public const string TableName = (string) "adAsset";

            /// <summary>
            /// The internal constructor stops code outside this assembly from deriving from this
            /// abstract class, which only carries column-name constants. Each value matches a
            /// column in CreateAssetTableQuery, including paren_id.
            /// </summary>
            internal AdAssetColumns ()
            {
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.vungle.warren.model']/interface[@name='AdAssetDBAdapter.AdAssetColumns']"
        [Register ("com/vungle/warren/model/AdAssetDBAdapter$AdAssetColumns", DoNotGenerateAcw=true)]
        [global::System.Obsolete ("Use the 'AdAssetColumns' type. This type will be removed in a future release.", true)]
        public abstract partial class AdAssetColumnsConsts : global::Com.Vungle.Warren.Model.AdAssetDBAdapter.AdAssetColumns
        {
            /// <summary>
            /// This obsolete alias fails to compile wherever it is used, and its private
            /// constructor blocks subclassing, so the constants are reached only through
            /// AdAssetColumns.
            /// </summary>
            private AdAssetColumnsConsts () { }
        }
    }
}
