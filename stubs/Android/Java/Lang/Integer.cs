// Stand-in for Xamarin's Java.Lang.Integer (named as a type only).
namespace Java.Lang
{
    public sealed class Integer : Object
    {
    }
}
