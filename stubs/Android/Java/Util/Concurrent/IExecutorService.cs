// Stand-in for Xamarin's Java.Util.Concurrent.IExecutorService (named as a type only).
using Android.Runtime;

namespace Java.Util.Concurrent
{
    public interface IExecutorService : IJavaObject
    {
    }
}
