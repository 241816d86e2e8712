using System.Diagnostics;

namespace Draronor.Advertising
{
	/// <summary>
	/// The ads' debug log.
	/// </summary>
	public static class Logger
	{
		public static void Log(object sender, string message)
		{
			Debug.WriteLine(sender.GetType().Name + ": " + message);
		}
	}
}
