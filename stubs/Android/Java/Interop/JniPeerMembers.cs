// Stand-in for Java.Interop's JniPeerMembers: the Java class of a bound type and its method tables.
using System;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
        }

        public JniType JniPeerType { get; }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        internal IntPtr Member(string encodedMember, bool isStatic)
        {
            int dot = encodedMember.IndexOf('.');
            return JavaVm.GetMember(JniPeerType.PeerReference.Handle, encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1), isStatic, false);
        }
    }
}
