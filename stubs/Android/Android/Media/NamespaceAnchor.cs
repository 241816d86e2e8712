// Stand-in: the app's files import the namespace Android.Media and use nothing in it.
namespace Android.Media
{
    internal static class NamespaceAnchor
    {
    }
}
