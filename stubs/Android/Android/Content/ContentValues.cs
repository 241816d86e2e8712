// Stand-in for Android's ContentValues (named as a type only by the bindings).
namespace Android.Content
{
    public sealed class ContentValues : Java.Lang.Object
    {
    }
}
