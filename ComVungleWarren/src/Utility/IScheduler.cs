/*
 * Managed binding of a Java scheduling interface: Schedule takes a runnable with a long and, in
 * one overload, a string; Cancel takes a string; CancelAll takes nothing; all four return void.
 */
namespace Com.Vungle.Warren.Utility {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/utility/Scheduler", "", "Com.Vungle.Warren.Utility.ISchedulerInvoker")]
	public interface IScheduler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.RegisterAttribute ("cancel", "(Ljava/lang/String;)V", "GetCancel_Ljava_lang_String_Handler:Com.Vungle.Warren.Utility.ISchedulerInvoker, Draronor.Advertising.Vungle.Binding")]
		void Cancel (string p0);
		[global::Android.Runtime.RegisterAttribute ("cancelAll", "()V", "GetCancelAllHandler:Com.Vungle.Warren.Utility.ISchedulerInvoker, Draronor.Advertising.Vungle.Binding")]
		void CancelAll ();
		/// <summary>
		/// Both Schedule overloads bind the same Java method name and differ only in their JNI
		/// signatures; J is a Java long, mapped to a C# long.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("schedule", "(Ljava/lang/Runnable;Ljava/lang/String;J)V", "GetSchedule_Ljava_lang_Runnable_Ljava_lang_String_JHandler:Com.Vungle.Warren.Utility.ISchedulerInvoker, Draronor.Advertising.Vungle.Binding")]
		void Schedule (global::Java.Lang.IRunnable p0, string p1, long p2);
		[global::Android.Runtime.RegisterAttribute ("schedule", "(Ljava/lang/Runnable;J)V", "GetSchedule_Ljava_lang_Runnable_JHandler:Com.Vungle.Warren.Utility.ISchedulerInvoker, Draronor.Advertising.Vungle.Binding")]
		void Schedule (global::Java.Lang.IRunnable p0, long p1);
	}
}
