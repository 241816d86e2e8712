/*
 * Managed binding of a Java interface with one read-only long, Timeout, read through getTimeout;
 * its JNI return type J is a Java long.
 */
namespace Com.Vungle.Warren.Utility {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/utility/TimeoutProvider", "", "Com.Vungle.Warren.Utility.ITimeoutProviderInvoker")]
	public interface ITimeoutProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		long Timeout {
			[global::Android.Runtime.RegisterAttribute ("getTimeout", "()J", "GetGetTimeoutHandler:Com.Vungle.Warren.Utility.ITimeoutProviderInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}

	}
}
