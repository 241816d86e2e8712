/*
 * Binds a generic Java converter interface over In and Out, which managed code sees as
 * Java.Lang.Object on both sides.
 */
namespace Com.Vungle.Warren.Network.Converters {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/network/converters/Converter", "", "Com.Vungle.Warren.Network.Converters.IConverterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"In","Out"})]
	public interface IConverter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Erasure leaves "(Ljava/lang/Object;)Ljava/lang/Object;", so a caller casts the result to
		// the type it expects.
		[global::Android.Runtime.RegisterAttribute ("convert", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetConvert_Ljava_lang_Object_Handler:Com.Vungle.Warren.Network.Converters.IConverterInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.Lang.Object Convert (global::Java.Lang.Object p0);
	}
}
