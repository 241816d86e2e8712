/*
 * Counts app sessions stored in AppSettings. A new session is counted on the first check, or when
 * more than 18 hours have passed since the last counted start. The count is saved, then passed to
 * every registered callback.
 */
using System;
using System.Collections.Generic;

namespace Draronor
{
	public class SessionCounter
	{
		private const int MinTimeBetweenSessionsInHours = 18;

		public delegate void OnNewSessionDelegate(int sessionCount);
		static List<OnNewSessionDelegate> _callbacks = new List<OnNewSessionDelegate>();

		public static void CheckForNewSession()
		{
			AppSettings appSettings = AppSettingsManager.AppSettings;
			if (appSettings == null)
				return;

			DateTime now = DateTime.Now;
			// With a zero count the time test is skipped, so the missing last-start value is never
			// read.
			bool isStartingNewSession = appSettings.SessionCounterNumSessions == 0;
			if
			(
				!isStartingNewSession
				&&
				(now - appSettings.SessionCounterLastSessionStart.Value).TotalHours <= MinTimeBetweenSessionsInHours
			)
			{
				return;
			}

			// Settings are saved before the callbacks run, so a callback that throws can't undo
			// the count.
			appSettings.SessionCounterNumSessions++;
			appSettings.SessionCounterLastSessionStart = now;
			AppSettingsManager.SaveSettings();

			foreach (OnNewSessionDelegate callback in _callbacks)
				callback(appSettings.SessionCounterNumSessions);
		}

		/// <summary>
		/// Callbacks are kept in a static list, and a callback added twice runs twice.
		/// </summary>
		public static void RegisterNewSessionCallback(OnNewSessionDelegate callback)
		{
			_callbacks.Add(callback);
		}
	}
}
