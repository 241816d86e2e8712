// Stand-in for Java.Interop's JniType: a Java class, found by name in the JNI stand-in's table.
namespace Java.Interop
{
    public sealed class JniType
    {
        readonly string name;
        JniObjectReference reference;

        public JniType(string name)
        {
            this.name = name;
        }

        public JniObjectReference PeerReference
        {
            get
            {
                if (reference.Handle == System.IntPtr.Zero)
                    reference = new JniObjectReference(JavaVm.FindClass(name));
                return reference;
            }
        }
    }
}
