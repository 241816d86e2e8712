/*
 * Binds a Java interface with a single setOrientation method taking one Java int. Its name and
 * descriptor match IAdContractAdView.SetOrientation.
 */
namespace Com.Vungle.Warren.UI {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/OrientationDelegate", "", "Com.Vungle.Warren.UI.IOrientationDelegateInvoker")]
	public interface IOrientationDelegate : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("setOrientation", "(I)V", "GetSetOrientation_IHandler:Com.Vungle.Warren.UI.IOrientationDelegateInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetOrientation (int p0);
	}
}
