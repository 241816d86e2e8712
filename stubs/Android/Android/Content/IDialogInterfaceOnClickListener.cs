// Stand-in for Android's DialogInterface.OnClickListener (named as a type only by the bindings).
using Android.Runtime;

namespace Android.Content
{
    public interface IDialogInterfaceOnClickListener : IJavaObject
    {
    }
}
