/*
 * Android service that answers the Firebase instance-ID event. When the token is refreshed it logs
 * the push library version and the new token, then passes the token to WombatLib for registration.
 */
using Android.App;
using Android.Util;
using Firebase.Iid;
using Wombat;

namespace Draronor.PushNotifications
{
	[Service]
	[IntentFilter(new[] {"com.google.firebase.INSTANCE_ID_EVENT"})]
	public class DraronorFirebaseIIDService : FirebaseInstanceIdService
	{
		public override void OnTokenRefresh()
		{
			WombatLib.LogPlatform("Push lib version: " + PushNotificationController.GetPushLibVersion());

			var refreshedToken = FirebaseInstanceId.Instance.Token;
			Log.Info(WombatLib.GetLogTagPushNotifications(), "OnTokenRefresh: " + refreshedToken);

			SendRegistrationToServer(refreshedToken);
			Log.Info(WombatLib.GetLogTagPushNotifications(), "OnTokenRefresh done");
		}


		void SendRegistrationToServer(string token)
		{
			// A null token is not registered.
			if(token == null)
				return;

			WombatLib.OnRegisterPushToken_AndroidService(this, token);
		}
	}
}
