// Stand-in for Java.Interop's JniInstanceMethods: creates instances and calls instance methods of one Java
// class, named "name.signature", through the JNI stand-in.
using System;
using Android.Runtime;

namespace Java.Interop
{
    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return new JniObjectReference(JavaVm.Allocate(JavaVm.ClassOf(declaringType)));
        }

        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            JavaVm.Construct(((IJavaObject)self).Handle, constructorSignature, (long*)parameters);
        }

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return new JniObjectReference((IntPtr)Invoke(encodedMember, self, parameters));
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            Invoke(encodedMember, self, parameters);
        }

        object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return JavaVm.Call(((IJavaObject)self).Handle, members.Member(encodedMember, false), (long*)parameters);
        }
    }
}
