/*
 * Declares the Java interface com.vungle.warren.SizeProvider and exposes its getTargetSize method
 * as the read-only long property TargetSize.
 */
using Android.Runtime;

namespace Com.Vungle.Warren
{
	[Register ("com/vungle/warren/SizeProvider", "", "Com.Vungle.Warren.ISizeProviderInvoker")]
	public interface ISizeProvider : IJavaObject
	{
		/// <summary>
		/// The Register attribute sits on the getter, so Java's getTargetSize with signature ()J
		/// maps to this property.
		/// </summary>
		long TargetSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='SizeProvider']/method[@name='getTargetSize' and count(parameter)=0]"
			[Register ("getTargetSize", "()J", "GetGetTargetSizeHandler:Com.Vungle.Warren.ISizeProviderInvoker, Draronor.Advertising.Vungle.Binding")] get;
		}
	}
}
