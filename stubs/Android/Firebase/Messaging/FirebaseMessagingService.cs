// Stand-in for Firebase's messaging service: the app's subclass gets each message Firebase hands it
// (here, what the host or a test hands to OnMessageReceived).
using Android.App;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }
}
