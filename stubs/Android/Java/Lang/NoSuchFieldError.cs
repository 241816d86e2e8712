// Stand-in for Xamarin's Java.Lang.NoSuchFieldError: the JNI stand-in throws it when a class has no field of the name looked up.
namespace Java.Lang
{
    public class NoSuchFieldError : Error
    {
        public NoSuchFieldError(string message)
            : base(message)
        {
        }
    }
}
