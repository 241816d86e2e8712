using System;
using Cribbage;

namespace Draronor.Advertising
{
	/// <summary>
	/// One showing of an ad in a zone (VideoAdZones). The provider finishes it with how it ended,
	/// from any thread; Deliver hands that on to the caller on the game's thread.
	/// </summary>
	public class ShowAdTask
	{
		readonly Action<VideoAdResult> onFinished;
		VideoAdResult? result;

		public ShowAdTask(Action<VideoAdResult> onFinished)
		{
			this.onFinished = onFinished;
		}

		public void Finish(VideoAdResult result)
		{
			lock (this)
			{
				if (this.result == null)
					this.result = result;
			}
		}

		/// <summary>
		/// Hands the result on once it is known; true when it did.
		/// </summary>
		public bool Deliver()
		{
			VideoAdResult? known;
			lock (this)
			{
				known = result;
			}
			if (known == null)
				return false;
			onFinished(known.Value);
			return true;
		}
	}
}
