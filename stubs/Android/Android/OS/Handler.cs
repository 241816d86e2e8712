// Stand-in for Android's Handler (named as a type only by the bindings).
namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
    }
}
