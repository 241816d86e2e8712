/*
 * Managed binding of a Java interface that hands out five executor services, one per kind of work:
 * API calls, background, IO, jobs and UI. Each getter is registered under its Java method name and
 * JNI signature, and the third part of each registration names the handler on the invoker type,
 * and the binding assembly, that link Java calls to a managed implementation.
 */
namespace Com.Vungle.Warren.Utility {
	[global::Android.Runtime.RegisterAttribute ("com/vungle/warren/utility/Executors", "", "Com.Vungle.Warren.Utility.IExecutorsInvoker")]
	public interface IExecutors : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// All five getters take no arguments and share the JNI return type
		/// Ljava/util/concurrent/ExecutorService;, which surfaces here as IExecutorService.
		/// </summary>
		global::Java.Util.Concurrent.IExecutorService ApiExecutor {
			[global::Android.Runtime.RegisterAttribute ("getApiExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetApiExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		global::Java.Util.Concurrent.IExecutorService BackgroundExecutor {
			[global::Android.Runtime.RegisterAttribute ("getBackgroundExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetBackgroundExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		global::Java.Util.Concurrent.IExecutorService IOExecutor {
			[global::Android.Runtime.RegisterAttribute ("getIOExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetIOExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		global::Java.Util.Concurrent.IExecutorService JobExecutor {
			[global::Android.Runtime.RegisterAttribute ("getJobExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetJobExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}
		global::Java.Util.Concurrent.IExecutorService UIExecutor {
			[global::Android.Runtime.RegisterAttribute ("getUIExecutor", "()Ljava/util/concurrent/ExecutorService;", "GetGetUIExecutorHandler:Com.Vungle.Warren.Utility.IExecutorsInvoker, Draronor.Advertising.Vungle.Binding")]
			get;
		}

	}
}
