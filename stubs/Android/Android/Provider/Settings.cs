// Stand-in for Android's Settings: the secure settings the app reads (the device id).
using Android.Content;

namespace Android.Provider
{
    public class Settings : Java.Lang.Object
    {
        public class Secure : Java.Lang.Object
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                return resolver.GetSecureSetting(name);
            }
        }
    }
}
