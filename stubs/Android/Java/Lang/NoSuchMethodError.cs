// Stand-in for Xamarin's Java.Lang.NoSuchMethodError: the JNI stand-in throws it when a class has no method of the name and signature looked up.
namespace Java.Lang
{
    public class NoSuchMethodError : Error
    {
        public NoSuchMethodError(string message)
            : base(message)
        {
        }
    }
}
