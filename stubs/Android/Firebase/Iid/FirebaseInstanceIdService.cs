// Stand-in for Firebase's instance-id service: the app's subclass is told when this device's push
// token changes (here, when the host or a test calls OnTokenRefresh).
using Android.App;

namespace Firebase.Iid
{
    public class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh()
        {
        }
    }
}
