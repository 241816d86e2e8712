/*
 * Binds a Java interface with a single no-argument, void close method. Its handler resolves
 * through this interface's own invoker type.
 */
namespace Com.Vungle.Warren.UI {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/CloseDelegate", "", "Com.Vungle.Warren.UI.ICloseDelegateInvoker")]
	public interface ICloseDelegate : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler:Com.Vungle.Warren.UI.ICloseDelegateInvoker, Draronor.Advertising.Vungle.Binding")]
		void Close ();
	}
}
