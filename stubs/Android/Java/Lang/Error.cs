// Stand-in for Xamarin's Java.Lang.Error: a serious failure the JNI stand-in reports, as Java does.
namespace Java.Lang
{
    public class Error : Throwable
    {
        public Error(string message)
            : base(message)
        {
        }
    }
}
