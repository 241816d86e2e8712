// Stand-in: the app's files import the namespace Java.Security and use nothing in it.
namespace Java.Security
{
    internal static class NamespaceAnchor
    {
    }
}
