// Stand-in for Google Play services' availability check: the services are reported present
// (ConnectionResult.Success) unless the host or a test sets another status.
using Android.App;
using Android.Content;

namespace Android.Gms.Common
{
    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        /// <summary>
        /// Stand-in: the status IsGooglePlayServicesAvailable answers.
        /// </summary>
        public int Status { get; set; } = ConnectionResult.Success;

        public int IsGooglePlayServicesAvailable(Context context)
        {
            return Status;
        }

        public bool IsUserResolvableError(int errorCode)
        {
            return errorCode == ConnectionResult.ServiceMissing || errorCode == ConnectionResult.ServiceVersionUpdateRequired
                || errorCode == ConnectionResult.ServiceDisabled;
        }

        /// <summary>
        /// Stand-in: there is no dialog to show; the error goes to the log.
        /// </summary>
        public bool ShowErrorDialogFragment(Activity activity, int errorCode, int requestCode)
        {
            Android.Util.Log.Info("GoogleApiAvailability", GetErrorString(errorCode));
            return IsUserResolvableError(errorCode);
        }

        public string GetErrorString(int errorCode)
        {
            switch (errorCode)
            {
                case ConnectionResult.Success: return "SUCCESS";
                case ConnectionResult.ServiceMissing: return "SERVICE_MISSING";
                case ConnectionResult.ServiceVersionUpdateRequired: return "SERVICE_VERSION_UPDATE_REQUIRED";
                case ConnectionResult.ServiceDisabled: return "SERVICE_DISABLED";
                default: return "UNKNOWN_ERROR_CODE(" + errorCode + ")";
            }
        }
    }
}
