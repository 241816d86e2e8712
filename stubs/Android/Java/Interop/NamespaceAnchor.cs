// Stand-in: the app's files import the namespace Java.Interop and use nothing in it.
namespace Java.Interop
{
    internal static class NamespaceAnchor
    {
    }
}
