// Stand-in for Android's Pair (named as a type only by the bindings).
namespace Android.Util
{
    public class Pair : Java.Lang.Object
    {
    }
}
