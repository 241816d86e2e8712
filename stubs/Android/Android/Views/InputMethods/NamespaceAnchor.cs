// Stand-in: the app's files import the namespace Android.Views.InputMethods and use nothing in it.
namespace Android.Views.InputMethods
{
    internal static class NamespaceAnchor
    {
    }
}
