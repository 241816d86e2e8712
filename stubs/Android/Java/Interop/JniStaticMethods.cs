// Stand-in for Java.Interop's JniStaticMethods: calls static methods of one Java class, named "name.signature".
using System;

namespace Java.Interop
{
    public sealed unsafe class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return new JniObjectReference((IntPtr)JavaVm.Call(IntPtr.Zero, members.Member(encodedMember, true), (long*)parameters));
        }
    }
}
