using System;
using Microsoft.Xna.Framework;

namespace Draronor.Advertising
{
	/// <summary>
	/// One attempt of a provider to load an ad. The provider completes it, from any thread; the ad
	/// zone updates it each frame, and an attempt with no answer within a minute fails.
	/// </summary>
	public class LoadAdTask
	{
		static readonly TimeSpan TIMEOUT = TimeSpan.FromMinutes(1);

		TimeSpan waited;
		volatile int answer = -1;

		public bool Finished { get; private set; }

		public bool Result { get; private set; }

		public void Complete(bool loaded)
		{
			answer = loaded ? 1 : 0;
		}

		public void Update(GameTime gameTime)
		{
			if (Finished)
				return;
			waited += gameTime.ElapsedGameTime;
			if (answer >= 0)
			{
				Result = answer == 1;
				Finished = true;
			}
			else if (waited > TIMEOUT)
			{
				Finished = true;
			}
		}
	}
}
