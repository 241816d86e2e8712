/*
 * Exposes a Java database helper class for advertisements to .NET. The class carries the SQL that
 * creates the advertisement table and a TableName method that forwards to Java, and a nested class
 * holds a constant naming each column of that table. A managed caller builds the wrapper, which
 * creates the backing Java object through JNI, and then calls TableName. Java can also reach a
 * managed override of tableName through the registered handler. Every JNI lookup goes through the
 * one static _members description. In the schema, _id autoincrements and item_id is UNIQUE. No
 * column is declared NOT NULL, so an insert may leave any column other than _id empty.
 */
using Com.Vungle.Warren.Model;
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Vungle.Warren.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter']"
    [global::Android.Runtime.Register("com/vungle/warren/model/AdvertisementDBAdapter", DoNotGenerateAcw=true)]
    public partial class AdvertisementDBAdapter : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter']/field[@name='CREATE_ADVERTISEMENT_TABLE_QUERY']"
        [Register ("CREATE_ADVERTISEMENT_TABLE_QUERY")]
        public const string CreateAdvertisementTableQuery = (string) "CREATE TABLE IF NOT EXISTS advertisement(_id INTEGER PRIMARY KEY AUTOINCREMENT,  item_id TEXT UNIQUE, ad_config TEXT,ad_type INT, expire_time NUMERIC, delay NUMERIC, show_close_delay INT, show_close_incentivized INT, countdown INT, video_height INT, video_width INT, cta_overlay_enabled SHORT, cta_click_area NUMERIC, retry_count INT, enable_moat SHORT, requires_non_market_install SHORT, app_id TEXT, campaign TEXT, video_url TEXT, md5 TEXT, postroll_bundle_url TEXT, cta_destination_url TEXT, cta_url TEXT, ad_token TEXT, video_identifier TEXT, mute_urls TEXT, unmute_urls TEXT, close_urls TEXT, postroll_click_urls TEXT, postroll_view_urls TEXT, click_urls TEXT, video_click_urls TEXT, template_url TEXT, TEMPLATE_ID TEXT, TEMPLATE_TYPE TEXT, moat_extra_vast TEXT, ad_market_id TEXT,bid_token TEXT,  checkpoints TEXT, template_settings TEXT, mraid_files TEXT, cacheable_assets TEXT, state INT, placement_id TEXT, tt_download NUMERIC,asset_download_timestamp NUMERIC,asset_download_duration NUMERIC,ad_request_start_time NUMERIC)";

        /// <summary>
        /// Single static description of the Java class, bound to this managed type. It resolves the
        /// Java class once and caches method and constructor IDs keyed by name plus signature. It
        /// also supplies the class handle and managed type that the properties below return. Every
        /// instance shares it, so no per-object JNI lookup is repeated.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/vungle/warren/model/AdvertisementDBAdapter", typeof (global::Com.Vungle.Warren.Model.AdvertisementDBAdapter));

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the peer description rather than looked up
        /// again. It is internal, so only this assembly reads it, and the handle stays owned by
        /// _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this class's shared peer description, so helpers
        /// inherited from the base resolve members against this Java class and not against a base
        /// class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle used as the dispatch threshold. Together with ThresholdType, it tells
        /// the runtime which Java class this binding stands for, so the runtime can tell an
        /// instance of exactly this type from a managed subclass when it decides how inherited
        /// calls are dispatched.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass; when an object's runtime type differs from it,
        /// the object is a managed subclass of this wrapper.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. With TransferLocalRef,
        /// the wrapper takes over the passed local reference and frees it after keeping its own.
        /// With DoNotTransfer, the caller still owns the reference it passed and must free it.
        /// </summary>
        protected AdvertisementDBAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter']/constructor[@name='AdvertisementDBAdapter' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe AdvertisementDBAdapter ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Chaining to base with IntPtr.Zero leaves the handle empty unless a Java object has
            // already been attached to this instance. In that case a second Java object must not
            // be created, so the constructor returns early.
            if (Handle != IntPtr.Zero)
                return;

            // Creation is a sequence of steps that must stay in this order: allocate with
            // StartCreateInstance, attach the handle, then call FinishCreateInstance.
            try {
                // GetType() is passed so that, for a managed subclass, the Java object comes from
                // that subclass's own Java class. For a plain AdvertisementDBAdapter it is this
                // Java class, built through its parameterless "()V" constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // TransferLocalRef makes the wrapper own the returned local reference: it keeps a
                // longer-lived reference and releases the local one. Because this runs before
                // FinishCreateInstance, Handle is already valid when construction completes.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction of the now-linked instance, using the same "()V"
                // signature and no arguments.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for n_TableName. It is static, so all instances share one, and it stays
        /// null until GetTableNameHandler first runs.
        /// </summary>
        static Delegate cb_tableName;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in TableName's Register attribute, so the runtime looks it up by
        /// that name when it connects Java's tableName to managed code. It builds the delegate on
        /// the first request and returns the cached one after that.
        /// </summary>
        static Delegate GetTableNameHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps n_TableName in a delegate that can be called
            // from Java. The Func type fixes the JNI shape: an environment pointer and the Java
            // this go in, and a Java string reference comes out.
            if (cb_tableName == null)
                cb_tableName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TableName);
            return cb_tableName;
        }

        /// <summary>
        /// Runs when Java's call to tableName is routed to managed code. jnienv is the calling
        /// thread's JNI environment and native__this is the Java object. The return value must be a
        /// JNI reference that Java can read as a String.
        /// </summary>
        static IntPtr n_TableName (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed wrapper for the Java this. DoNotTransfer is required because
            // native__this belongs to the calling Java frame; taking ownership would free a
            // reference this method does not own.
            global::Com.Vungle.Warren.Model.AdvertisementDBAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Vungle.Warren.Model.AdvertisementDBAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls TableName virtually, so a managed override runs. It then copies the managed
            // result into a new Java string and returns that reference to Java.
            return JNIEnv.NewString (__this.TableName ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter']/method[@name='tableName' and count(parameter)=0]"
        [global::Android.Runtime.Register ("tableName", "()Ljava/lang/String;", "GetTableNameHandler")]
        public virtual unsafe string TableName ()
        {
            // Lookup key in the form name.signature. _members resolves the Java method ID for
            // tableName with signature ()Ljava/lang/String; once, then reuses it from its cache on
            // later calls.
            const string __id = "tableName.()Ljava/lang/String;";
            try {
                // Calls Java's tableName with no arguments. When this object's type is
                // AdvertisementDBAdapter itself, the call is virtual, so Java overrides apply.
                // When it is a managed subclass, the Java implementation is called non-virtually,
                // so a subclass override that calls base.TableName() reaches Java instead of
                // looping back through n_TableName.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetString copies the Java string into a managed string and, as TransferLocalRef
                // requires, deletes the local reference that the call returned, so repeated calls
                // do not pile up local references.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']"
        [global::Android.Runtime.Register ("com/vungle/warren/model/AdvertisementDBAdapter$AdvertisementColumns", DoNotGenerateAcw=true)]
        public abstract partial class AdvertisementColumns : global::Java.Lang.Object
        {
            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_AD_CONFIG']"
            [Register ("COLUMN_AD_CONFIG")]
            public const string ColumnAdConfig = (string) "ad_config";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_AD_MARKET_ID']"
            [Register ("COLUMN_AD_MARKET_ID")]
            public const string ColumnAdMarketId = (string) "ad_market_id";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_AD_REQUEST_START_TIMESTAMP']"
            [Register ("COLUMN_AD_REQUEST_START_TIMESTAMP")]
            public const string ColumnAdRequestStartTimestamp = (string) "ad_request_start_time";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_AD_TOKEN']"
            [Register ("COLUMN_AD_TOKEN")]
            public const string ColumnAdToken = (string) "ad_token";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_AD_TYPE']"
            [Register ("COLUMN_AD_TYPE")]
            public const string ColumnAdType = (string) "ad_type";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_APP_ID']"
            [Register ("COLUMN_APP_ID")]
            public const string ColumnAppId = (string) "app_id";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_ASSET_DOWNLOAD_DURATION']"
            [Register ("COLUMN_ASSET_DOWNLOAD_DURATION")]
            public const string ColumnAssetDownloadDuration = (string) "asset_download_duration";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_ASSET_DOWNLOAD_TIMESTAMP']"
            [Register ("COLUMN_ASSET_DOWNLOAD_TIMESTAMP")]
            public const string ColumnAssetDownloadTimestamp = (string) "asset_download_timestamp";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_BID_TOKEN']"
            [Register ("COLUMN_BID_TOKEN")]
            public const string ColumnBidToken = (string) "bid_token";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_CACHEABLE_ASSETS']"
            [Register ("COLUMN_CACHEABLE_ASSETS")]
            public const string ColumnCacheableAssets = (string) "cacheable_assets";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_CAMPAIGN']"
            [Register ("COLUMN_CAMPAIGN")]
            public const string ColumnCampaign = (string) "campaign";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_CHEKPOINTS']"
            [Register ("COLUMN_CHEKPOINTS")]
            public const string ColumnChekpoints = (string) "checkpoints";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_CLICK_URLS']"
            [Register ("COLUMN_CLICK_URLS")]
            public const string ColumnClickUrls = (string) "click_urls";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_CLOSE_URLS']"
            [Register ("COLUMN_CLOSE_URLS")]
            public const string ColumnCloseUrls = (string) "close_urls";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_COUNTDOWN']"
            [Register ("COLUMN_COUNTDOWN")]
            public const string ColumnCountdown = (string) "countdown";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_CTA_CLICK_AREA']"
            [Register ("COLUMN_CTA_CLICK_AREA")]
            public const string ColumnCtaClickArea = (string) "cta_click_area";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_CTA_DESTINATION_URL']"
            [Register ("COLUMN_CTA_DESTINATION_URL")]
            public const string ColumnCtaDestinationUrl = (string) "cta_destination_url";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_CTA_OVERLAY_ENABLED']"
            [Register ("COLUMN_CTA_OVERLAY_ENABLED")]
            public const string ColumnCtaOverlayEnabled = (string) "cta_overlay_enabled";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_CTA_URL']"
            [Register ("COLUMN_CTA_URL")]
            public const string ColumnCtaUrl = (string) "cta_url";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_DELAY']"
            [Register ("COLUMN_DELAY")]
            public const string ColumnDelay = (string) "delay";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_ENABLE_MOAT']"
            [Register ("COLUMN_ENABLE_MOAT")]
            public const string ColumnEnableMoat = (string) "enable_moat";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_EXPIRE_TIME']"
            [Register ("COLUMN_EXPIRE_TIME")]
            public const string ColumnExpireTime = (string) "expire_time";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_IDENTIFIER']"
            [Register ("COLUMN_IDENTIFIER")]
            public const string ColumnIdentifier = (string) "item_id";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_MD5']"
            [Register ("COLUMN_MD5")]
            public const string ColumnMd5 = (string) "md5";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_MOAT_EXTRA_VAST']"
            [Register ("COLUMN_MOAT_EXTRA_VAST")]
            public const string ColumnMoatExtraVast = (string) "moat_extra_vast";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_MRAID_FILES']"
            [Register ("COLUMN_MRAID_FILES")]
            public const string ColumnMraidFiles = (string) "mraid_files";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_MUTE_URLS']"
            [Register ("COLUMN_MUTE_URLS")]
            public const string ColumnMuteUrls = (string) "mute_urls";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_PLACEMENT_ID']"
            [Register ("COLUMN_PLACEMENT_ID")]
            public const string ColumnPlacementId = (string) "placement_id";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_POSTROLL_BUNDLE_URL']"
            [Register ("COLUMN_POSTROLL_BUNDLE_URL")]
            public const string ColumnPostrollBundleUrl = (string) "postroll_bundle_url";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_POSTROLL_CLICK_URLS']"
            [Register ("COLUMN_POSTROLL_CLICK_URLS")]
            public const string ColumnPostrollClickUrls = (string) "postroll_click_urls";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_POSTROLL_VIEW_URLS']"
            [Register ("COLUMN_POSTROLL_VIEW_URLS")]
            public const string ColumnPostrollViewUrls = (string) "postroll_view_urls";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_REQUIRES_NON_MARKET_INSTALL']"
            [Register ("COLUMN_REQUIRES_NON_MARKET_INSTALL")]
            public const string ColumnRequiresNonMarketInstall = (string) "requires_non_market_install";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_RETRY_COUNT']"
            [Register ("COLUMN_RETRY_COUNT")]
            public const string ColumnRetryCount = (string) "retry_count";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_SHOW_CLOSE_DELAY']"
            [Register ("COLUMN_SHOW_CLOSE_DELAY")]
            public const string ColumnShowCloseDelay = (string) "show_close_delay";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_SHOW_CLOSE_INCENTIVISED']"
            [Register ("COLUMN_SHOW_CLOSE_INCENTIVISED")]
            public const string ColumnShowCloseIncentivised = (string) "show_close_incentivized";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_STATE']"
            [Register ("COLUMN_STATE")]
            public const string ColumnState = (string) "state";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_TEMPLATE_ID']"
            [Register ("COLUMN_TEMPLATE_ID")]
            public const string ColumnTemplateId = (string) "TEMPLATE_ID";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_TEMPLATE_SETTINGS']"
            [Register ("COLUMN_TEMPLATE_SETTINGS")]
            public const string ColumnTemplateSettings = (string) "template_settings";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_TEMPLATE_TYPE']"
            [Register ("COLUMN_TEMPLATE_TYPE")]
            public const string ColumnTemplateType = (string) "TEMPLATE_TYPE";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_TEMPLATE_URL']"
            [Register ("COLUMN_TEMPLATE_URL")]
            public const string ColumnTemplateUrl = (string) "template_url";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_TT_DOWNLOAD']"
            [Register ("COLUMN_TT_DOWNLOAD")]
            public const string ColumnTtDownload = (string) "tt_download";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_UNMUTE_URLS']"
            [Register ("COLUMN_UNMUTE_URLS")]
            public const string ColumnUnmuteUrls = (string) "unmute_urls";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_VIDEO_CLICK_URLS']"
            [Register ("COLUMN_VIDEO_CLICK_URLS")]
            public const string ColumnVideoClickUrls = (string) "video_click_urls";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_VIDEO_HEIGHT']"
            [Register ("COLUMN_VIDEO_HEIGHT")]
            public const string ColumnVideoHeight = (string) "video_height";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_VIDEO_IDENTIFIER']"
            [Register ("COLUMN_VIDEO_IDENTIFIER")]
            public const string ColumnVideoIdentifier = (string) "video_identifier";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_VIDEO_URL']"
            [Register ("COLUMN_VIDEO_URL")]
            public const string ColumnVideoUrl = (string) "video_url";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='COLUMN_VIDEO_WIDTH']"
            [Register ("COLUMN_VIDEO_WIDTH")]
            public const string ColumnVideoWidth = (string) "video_width";

            // Metadata.xml XPath field reference: path="/api/package[@name='com.vungle.warren.model']/class[@name='AdvertisementDBAdapter.AdvertisementColumns']/field[@name='TABLE_NAME']"
            [Register ("TABLE_NAME")]
            public const string TableName = (string) "advertisement";

            /// <summary>
            /// The internal constructor means only this assembly can derive from this abstract
            /// class, which exists to hold column-name constants. Each constant's value matches a
            /// column in CreateAdvertisementTableQuery, including the upper-case TEMPLATE_ID and
            /// TEMPLATE_TYPE. SQLite matches column names regardless of case, so queries that spell
            /// these in another case still resolve.
            /// </summary>
            internal AdvertisementColumns ()
            {
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.vungle.warren.model']/interface[@name='AdvertisementDBAdapter.AdvertisementColumns']"
        [Register ("com/vungle/warren/model/AdvertisementDBAdapter$AdvertisementColumns", DoNotGenerateAcw=true)]
        [global::System.Obsolete ("Use the 'AdvertisementColumns' type. This type will be removed in a future release.", true)]
        public abstract partial class AdvertisementColumnsConsts : global::Com.Vungle.Warren.Model.AdvertisementDBAdapter.AdvertisementColumns
        {
            /// <summary>
            /// The Obsolete attribute has error set to true, so any reference to this alias fails
            /// to compile. Its private constructor blocks any subclass or instance, which leaves
            /// AdvertisementColumns as the only usable way to reach the constants this alias
            /// inherits.
            /// </summary>
            private AdvertisementColumnsConsts () { }
        }
    }
}
