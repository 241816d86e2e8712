/*
 * Base Firebase messaging service that turns each incoming data message into a local notification
 * which opens TActivity. Subclasses supply the notification icon and the channel name. Every data
 * pair is copied into the intent extras, so the activity gets the whole payload when it starts.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Views.InputMethods;
using Android.Widget;
using Firebase.Messaging;
using Android.Util;
using Wombat;

namespace Draronor.PushNotifications
{
	public abstract class DraronorFirebaseMessagingReceiverBase<TActivity> : FirebaseMessagingService
		where TActivity : Activity
	{
		public const string ChannelId = "lorvivio-notifications";

		protected abstract int Icon { get; }
		protected abstract string ChannelName { get; }
		string Tag => WombatLib.GetLogTagPushNotifications();

		public override void OnMessageReceived(RemoteMessage message)
		{
			Log.Verbose(Tag, "LORVIVIOFirebaseMessageReciever::OnMessageReceived");

			// Exceptions are swallowed, so a bad message can never stop the service.
			try
			{
				this.SendNotification(message.Data);
			}
			catch (System.Exception)
			{

			}
		}

		void SendNotification(IDictionary<string, string> data)
		{
			Log.Verbose(Tag, $"LORVIVIOFirebaseMessageReciever::SendNotification start");

			try
			{
				NotificationHelper notificationHelper = new NotificationHelper(this)
					.CreateChannel(ChannelName)
					.CreateIntent(typeof(TActivity));

				foreach (string key in data.Keys)
				{
					Log.Verbose(Tag, $"{nameof(SendNotification)}: Data: {key} -> {data[key]}");
					// The extras are added before the title is read, so they are set even for
					// payloads that later fail.
					notificationHelper.PutIntentExtra(key, data[key]);
				}

				Log.Verbose(Tag, $"LORVIVIOFirebaseMessageReciever::SendNotification 1");

				// A payload that lacks either of these keys throws, and the catch below only logs
				// the error, so no notification is shown.
				string title = data["lorvivioTitle"];
				string message = data["lorvivioBody"];

				notificationHelper
					.SetIcon(Icon)
					.SetTitle(title)
					.SetContent(message)
					.Notify();

				Log.Verbose(Tag, $"LORVIVIOFirebaseMessageReciever::SendNotification 2");
			}
			catch (System.Exception e)
			{
				DraronorEventLogger.LogBlocking("LORVIVIOFirebaseMessageReciever", $"Expcetion in LORVIVIOFirebaseMessageReciever::SendNotification: " + e + " #### ", true);
			}
		}
	}
}
