/*
 * Gathers the identity data for this install: a user id, the app version, a region, the platform
 * and a format version. The constructor fills all of it from the global application context, so
 * that context must be available when an instance is made.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using System;
using System.Json;
using System.Text;
using static Android.Provider.Settings;
using Wombat;

namespace WombatXamarin
{
    public sealed class WombatState
    {
        /// <summary>
        /// Static and writable; each instance copies its current value into Version when
        /// constructed.
        /// </summary>
        public static int CUR_VERSION = 1;

        public string UserId;
        public PlatformType Platform;
        public string AppVersion;
        public string Region;

        public int Version = CUR_VERSION;

        public WombatState()
        {
            Random random = new Random();

            // Get user id
            string userId = null;
            try
            {
                userId = Secure.GetString(Application.Context.ContentResolver, Secure.AndroidId);
            }
            catch
            {

            }

            // Falls back to 32 characters drawn from 36 letters and digits when the Android id is
            // unavailable or blank. A fresh Random gives a different id on each construction.
            if (userId == null || userId.Trim().Length == 0)
            {
                // Generate 32 random chars
                userId = "";
                string letters = "abcdefghijklmnopqrstuvwxyz0123456789";
                for (int i = 0; i < 32; ++i)
                {
                    userId += letters[random.Next(letters.Length)];
                }
            }

            UserId = userId;

            // Get app version
            PackageInfo info = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0);
            // Joins the version name and code with a dash, so 1.2 and 15 give 1.2-15.
            AppVersion = info.VersionName + "-" + info.VersionCode;

            // Get region
            string region = "en-US";
            try
            {
                // Three-letter ISO codes, country first, for example USA-eng. en-US is kept only
                // if a lookup throws.
                region = Java.Util.Locale.Default.ISO3Country + "-" + Java.Util.Locale.Default.ISO3Language;
            }
            catch
            {

            }
            Region = region;

            Platform = PlatformType.AndroidAmazon;
        }
    }
}
