/*
 * Declares the Java interface com.vungle.warren.VungleStaticApi and exposes isInitialized and
 * getValidPlacements as the read-only properties IsInitialized and ValidPlacements.
 */
using Android.Runtime;

namespace Com.Vungle.Warren
{
	[Register ("com/vungle/warren/VungleStaticApi", "", "Com.Vungle.Warren.IVungleStaticApiInvoker")]
	public interface IVungleStaticApi : IJavaObject
	{
		bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='VungleStaticApi']/method[@name='isInitialized' and count(parameter)=0]"
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler:Com.Vungle.Warren.IVungleStaticApiInvoker, Draronor.Advertising.Vungle.Binding")] get;
		}

		/// <summary>
		/// The Java method returns a java.util.Collection, which the binding presents as a
		/// collection of strings; the property is not declared nullable.
		/// </summary>
		global::System.Collections.Generic.ICollection<string> ValidPlacements {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren']/interface[@name='VungleStaticApi']/method[@name='getValidPlacements' and count(parameter)=0]"
			[Register ("getValidPlacements", "()Ljava/util/Collection;", "GetGetValidPlacementsHandler:Com.Vungle.Warren.IVungleStaticApiInvoker, Draronor.Advertising.Vungle.Binding")] get;
		}
	}
}
