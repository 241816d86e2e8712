// Stand-in for Android's framework resources (android.R): the ids the app names.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int StatePressed = 16842919;
        }

        public sealed class Drawable
        {
            public const int SymDefAppIcon = 17301651;
        }
    }
}
