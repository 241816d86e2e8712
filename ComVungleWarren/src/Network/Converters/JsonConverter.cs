/*
 * Wraps a Java JsonConverter class so .NET code can create one. The binding exposes only
 * construction, and the static _members description supplies the class handle and managed type
 * that the properties return.
 */
using Android.Runtime;
using Com.Vungle.Warren.Model;
using Com.Vungle.Warren.Network;
using Com.Vungle.Warren.Network.Converters;
using Java.Interop;
using System;

namespace Com.Vungle.Warren.Network.Converters
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.vungle.warren.network.converters']/class[@name='JsonConverter']"
    [global::Android.Runtime.Register("com/vungle/warren/network/converters/JsonConverter", DoNotGenerateAcw=true)]
    public partial class JsonConverter : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared peer description, resolved by JNI name, used by every instance and by the
        /// constructor below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/vungle/warren/network/converters/JsonConverter", typeof (global::Com.Vungle.Warren.Network.Converters.JsonConverter));

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Adopts an existing Java object; transfer says whether the wrapper takes ownership of
        /// that reference.
        /// </summary>
        protected JsonConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.vungle.warren.network.converters']/class[@name='JsonConverter']/constructor[@name='JsonConverter' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe JsonConverter ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already attached to this instance, there is nothing more to
            // create.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // GetType() makes a managed subclass get its own Java class instantiated.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The wrapper takes ownership of the local reference and is linked to the Java
                // object before FinishCreateInstance completes construction.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
