/*
 * At startup, checks Google Play services and, only when they are available, reads push extras
 * from the launch intent. A non-empty promo flag reports the click with its re-engagement id. A
 * flag of "true", in any letter case, also opens a store URL from the intent. Errors while reading
 * the intent are logged asynchronously, not thrown.
 */
using System;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework;
using Draronor;
using Wombat;

namespace Draronor.PushNotifications
{
	public class PushNotificationController
	{
		/// <summary>
		/// Request code passed with Google's error dialog so the activity result can be matched to
		/// it.
		/// </summary>
		public const int ACTIVITY_REQUEST_GOOGLE_PLAY_SERVICES = 275;

		/// <summary>
		/// Fixed library version; DraronorFirebaseIIDService logs it on each token refresh.
		/// </summary>
		public static int GetPushLibVersion()
		{
			return 1;
		}

		public static void Initialize(Activity activity, Intent intent)
		{
			// This runs outside the try, so exceptions thrown by the availability check or its
			// dialogs are not caught here.
			bool isPlayServicesAvailable = IsPlayServicesAvailbleYet();

			try
			{
				if(isPlayServicesAvailable)
				{
					CheckIfGameWasStartedByPushNotification(intent);
				}
			}
			catch(Exception ex)
			{
				DraronorEventLogger.LogAsync(
					$"{nameof(PushNotificationController)}",
					$"{nameof(PushNotificationController)}::Initialize failed: " + ex + " ## "
					, true);
			}
		}

		public static void CheckIfGameWasStartedByPushNotification(Intent intent)
		{
			LogPushClickAndOpenStoreIfNeeded(intent);
		}

		private static void LogPushClickAndOpenStoreIfNeeded(Intent intent)
		{
			if (intent == null)
			{
				Log.Verbose(WombatLib.GetLogTagPushNotifications(), $"{nameof(LogPushClickAndOpenStoreIfNeeded)}: null intent");
				return;
			}

			// Any non-empty flag, even "false", goes on to report the click. Only "true" below
			// also opens the store.
			string crossPromoIsEnabled = GetStringSafeFromIntent(intent, "lorvivioPromoEnbl");
			if (crossPromoIsEnabled == null || crossPromoIsEnabled.Length <= 0)
				return;

			Log.Verbose(WombatLib.GetLogTagPushNotifications(), "Cross promo?: " + crossPromoIsEnabled);

			string reEngegamentId = GetStringSafeFromIntent(intent, "lorvivioPromoId");

			// An empty id skips the report and is logged as bad instead.
			if(reEngegamentId != null && reEngegamentId.Length > 0)
				WombatLib.OnPushClickAction_AndroidService(Game.Activity, reEngegamentId);
			else
				DraronorEventLogger.LogAsync(nameof(PushNotificationController), "OnDataRecievedFromPushNotification: bad reEngegamentId", true);

			if (crossPromoIsEnabled != null && crossPromoIsEnabled.ToLower().CompareTo("true") == 0)
			{
				Log.Verbose(WombatLib.GetLogTagPushNotifications(), "Opening store");
				string crossPromoURL = GetStringSafeFromIntent(intent, "lorvivioClickAction");
				if(crossPromoURL != null && crossPromoURL.Length > 0)
					WombatLib.DetectAndLaunchStoreUsingFullMarketURL(crossPromoURL);
			}
		}

		/// <summary>
		/// Never returns null: a missing extra comes back as an empty string, so callers only need
		/// the length check.
		/// </summary>
		private static string GetStringSafeFromIntent(Intent intent, string key)
		{
			string val = intent.GetStringExtra(key);
			if (val == null)
				val = "";
			return val;
		}

		/// <summary>
		/// Returns true only when the status is Success. A user-resolvable error shows Google's own
		/// dialog so the user can fix it. Any other error shows a non-cancelable alert that has
		/// only an OK button.
		/// </summary>
		private static bool IsPlayServicesAvailbleYet()
		{
			var googleApi = GoogleApiAvailability.Instance;
			int googlePlayServicesAvailable = googleApi.IsGooglePlayServicesAvailable(Android.App.Application.Context);
			if(googlePlayServicesAvailable != ConnectionResult.Success)
			{
				if(googleApi.IsUserResolvableError(googlePlayServicesAvailable) &&
					googleApi.ShowErrorDialogFragment(Game.Activity, googlePlayServicesAvailable, ACTIVITY_REQUEST_GOOGLE_PLAY_SERVICES))
				{
					//Let user fix it
					return false;
				}

				AlertDialog.Builder builder = new AlertDialog.Builder(Game.Activity);
				builder.SetCancelable(false);
				builder.SetTitle("Google play services not supported, game may not work as expected: " + googleApi.GetErrorString(googlePlayServicesAvailable));
				builder.SetPositiveButton("OK", (EventHandler<DialogClickEventArgs>)delegate(object dialog, DialogClickEventArgs whichButton) { });
				builder.Show();
				return false;
			}

			int googlePlayGamesAvailable = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Android.App.Application.Context);

			// Failing this second check shows another alert with an empty vertical layout as its
			// view, and returns false.
			if(googlePlayGamesAvailable != ConnectionResult.Success)
			{
				AlertDialog.Builder builder = new AlertDialog.Builder(Game.Activity);
				builder.SetCancelable(false);
				builder.SetTitle("Google play games not supported, game may not work as expected!");
				builder.SetPositiveButton("OK", (EventHandler<DialogClickEventArgs>)delegate(object dialog, DialogClickEventArgs whichButton) { });
				LinearLayout container = new LinearLayout(Game.Activity);
				container.Orientation = Orientation.Vertical;
				builder.SetView(container);
				builder.Show();

				return false;
			}

			return true;
		}
	}
}
