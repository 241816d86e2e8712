/*
 * Binds a Java options store. Its getters read a boolean, an int or a string by a string argument,
 * and three put overloads write a boolean, an int or a string under a string.
 */
namespace Com.Vungle.Warren.UI.State {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/ui/state/OptionsState", "", "Com.Vungle.Warren.UI.State.IOptionsStateInvoker")]
	public interface IOptionsState : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("getBoolean", "(Ljava/lang/String;Z)Z", "GetGetBoolean_Ljava_lang_String_ZHandler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		bool GetBoolean (string p0, bool p1);
		/// <summary>
		/// The descriptor returns java/lang/Integer, a boxed object rather than a primitive int.
		/// The C# result is a Java.Lang.Integer reference that a caller unboxes, and as a reference
		/// it can be null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getInt", "(Ljava/lang/String;I)Ljava/lang/Integer;", "GetGetInt_Ljava_lang_String_IHandler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		global::Java.Lang.Integer GetInt (string p0, int p1);
		[global::Android.Runtime.RegisterAttribute ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		string GetString (string p0);
		[global::Android.Runtime.RegisterAttribute ("put", "(Ljava/lang/String;Z)V", "GetPut_Ljava_lang_String_ZHandler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		void Put (string p0, bool p1);
		[global::Android.Runtime.RegisterAttribute ("put", "(Ljava/lang/String;I)V", "GetPut_Ljava_lang_String_IHandler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		void Put (string p0, int p1);
		[global::Android.Runtime.RegisterAttribute ("put", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPut_Ljava_lang_String_Ljava_lang_String_Handler:Com.Vungle.Warren.UI.State.IOptionsStateInvoker, Draronor.Advertising.Vungle.Binding")]
		void Put (string p0, string p1);
	}
}
