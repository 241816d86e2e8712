// Stand-in for Xamarin's Java.Lang.IRunnable.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public interface IRunnable : IJavaObject, IJavaPeerable
    {
    }
}
