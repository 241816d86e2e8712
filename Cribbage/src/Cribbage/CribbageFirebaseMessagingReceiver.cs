using Android.App;
using Draronor.PushNotifications;

namespace Cribbage
{
    /// <summary>
    /// Receives the game's push messages and shows each as a notification that opens MainActivity.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class CribbageFirebaseMessagingReceiver : DraronorFirebaseMessagingReceiverBase<MainActivity>
    {
        protected override int Icon => Android.Resource.Drawable.SymDefAppIcon;

        protected override string ChannelName => "Cribbage";
    }
}
