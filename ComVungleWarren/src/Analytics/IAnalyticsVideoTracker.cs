using Android.Runtime;

namespace Com.Vungle.Warren.Analytics
{
	/// <summary>
	/// Video tracking contract; MoatTracker is one implementation.
	/// </summary>
	[Register ("com/vungle/warren/analytics/AnalyticsVideoTracker", "", "Com.Vungle.Warren.Analytics.IAnalyticsVideoTrackerInvoker")]
	public interface IAnalyticsVideoTracker : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/interface[@name='AnalyticsVideoTracker']/method[@name='onProgress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onProgress", "(I)V", "GetOnProgress_IHandler:Com.Vungle.Warren.Analytics.IAnalyticsVideoTrackerInvoker, Draronor.Advertising.Vungle.Binding")]
		void OnProgress (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/interface[@name='AnalyticsVideoTracker']/method[@name='setPlayerVolume' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPlayerVolume", "(Z)V", "GetSetPlayerVolume_ZHandler:Com.Vungle.Warren.Analytics.IAnalyticsVideoTrackerInvoker, Draronor.Advertising.Vungle.Binding")]
		void SetPlayerVolume (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/interface[@name='AnalyticsVideoTracker']/method[@name='start' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("start", "(I)V", "GetStart_IHandler:Com.Vungle.Warren.Analytics.IAnalyticsVideoTrackerInvoker, Draronor.Advertising.Vungle.Binding")]
		void Start (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vungle.warren.analytics']/interface[@name='AnalyticsVideoTracker']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Vungle.Warren.Analytics.IAnalyticsVideoTrackerInvoker, Draronor.Advertising.Vungle.Binding")]
		void Stop ();
	}
}
