// Stand-in for Android's Looper (named as a type only by the bindings).
namespace Android.OS
{
    public class Looper : Java.Lang.Object
    {
    }
}
