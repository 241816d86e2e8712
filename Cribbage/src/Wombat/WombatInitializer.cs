/*
 * Collects the settings for WombatLib.Initialize through chained setters and passes them in a
 * single call once they have been checked. A caller starts with PrepareForInitialization, calls
 * setters in any order, and ends with FinishInitialization. Each setter overwrites its field and
 * returns the same instance, so a later call replaces an earlier one. The platform is set to
 * AndroidGooglePlay in the constructor and again before Initialize, so only the two Google Play
 * keys are ever looked up. FinishInitialization decides debug or release from WombatLib before it
 * looks up the key, since the key slot depends on it. It throws when the chosen key, either
 * required callback, the activity or any orientation is missing.
 */
using System;
using Android.App;

namespace Wombat
{
    // Note: because we initially built the wombat init features for initing the server with all the options
    // before full set up, we used a cascading function strategy.
    public class WombatInitializer
    {
        /// <summary>
        /// Production keys, one per store; GetKeyBasedOnPlatformAndBuildType picks one of these
        /// when isDebugBuild is false.
        /// </summary>
        string uwpKey = null;
        string androidKey = null;
        string amazonKey = null;

        /// <summary>
        /// Debug and staging keys, picked when isDebugBuild is true.
        /// </summary>
        string debugUwpKey = null;
        string debugAndroidKey = null;
        string debugAmazonKey = null;

        bool loadBannerAds = false;
        bool loadCrossPromoAds = false;
        bool loadPopupAds = false;
        bool appSupportsPortraitMode = false;
        bool appSupportsLandscapeMode = false;
        /// <summary>
        /// These two have no setters; FinishInitialization overwrites both from WombatLib's build
        /// check.
        /// </summary>
        bool isDebugBuild = false;
        bool forceUseTestServer = false;

        //Note that we expect this to be null unless a specific Ab test is being used for this game
        string abTestId = null;

        /// <summary>
        /// The session and mediation callbacks are required by FinishInitialization; the AB test
        /// callback may stay null and is passed as it is.
        /// </summary>
        WombatLib.OnNewSessionStarted onNewSessionStarted = null;
        WombatLib.OnAdMediationLoaded onAdMediationLoaded = null;
        WombatLib.OnAbTestDataLoaded onAbTestDataLoaded = null;

        PlatformType platform = PlatformType.Windows8Emulator;

        /// <summary>
        /// The private constructor forces callers through PrepareForInitialization.
        /// </summary>
        private WombatInitializer()
        {
            platform = PlatformType.AndroidGooglePlay;
        }

        public static WombatInitializer PrepareForInitialization()
        {
            return new WombatInitializer();
        }

        public WombatInitializer SetApplicationKeyUWPServerProduction(string key)
        {
            uwpKey = key;
            return this;
        }

        public WombatInitializer SetApplicationKeyAmazonServerProduction(string key)
        {
            amazonKey = key;
            return this;
        }

        public WombatInitializer SetApplicationKeyGooglePlayServerProduction(string key)
        {
            androidKey = key;
            return this;
        }

        public WombatInitializer SetApplicationKeyUWPServerDebugAndStaging(string key)
        {
            debugUwpKey = key;
            return this;
        }

        public WombatInitializer SetApplicationKeyAmazonServerDebugAndStaging(string key)
        {
            debugAmazonKey = key;
            return this;
        }

        public WombatInitializer SetApplicationKeyGooglePlayServerDebugAndStaging(string key)
        {
            debugAndroidKey = key;
            return this;
        }

        public WombatInitializer SetSupportedOrientations(Microsoft.Xna.Framework.DisplayOrientation supportedOrientations)
        {
            // Each mode is true if either of its two enum flags is set; for example
            // Portrait|LandscapeLeft sets both, PortraitDown alone sets only portrait, and a value
            // with none of the four leaves both false, which FinishInitialization rejects.
            appSupportsPortraitMode = ((int)supportedOrientations & (int)Microsoft.Xna.Framework.DisplayOrientation.Portrait) > 0 ||
               ((int)supportedOrientations & (int)Microsoft.Xna.Framework.DisplayOrientation.PortraitDown) > 0;

            appSupportsLandscapeMode = ((int)supportedOrientations & (int)Microsoft.Xna.Framework.DisplayOrientation.LandscapeLeft) > 0 ||
               ((int)supportedOrientations & (int)Microsoft.Xna.Framework.DisplayOrientation.LandscapeRight) > 0;

            return this;
        }

        public WombatInitializer SetLoadAdsBanner()
        {
            // The ad setters can only turn loading on; nothing in this class turns it back off.
            loadBannerAds = true;
            return this;
        }

        public WombatInitializer SetLoadAdsPromoGrid()
        {
            loadCrossPromoAds = true;
            return this;
        }

        public WombatInitializer SetLoadAdsPopup()
        {
            loadPopupAds = true;
            return this;
        }

        public WombatInitializer EnableABTests(string id)
        {
            abTestId = id;
            return this;
        }

        Android.App.Activity gameActivity = null;

        public WombatInitializer SetAndroidActivity(Android.App.Activity gameActivity)
        {
            // Required; FinishInitialization throws if this was never called or was given null.
            this.gameActivity = gameActivity;
            return this;
        }

        public WombatInitializer SetHandlerNewSessionStarted(WombatLib.OnNewSessionStarted onNewSessionStarted)
        {
            this.onNewSessionStarted = onNewSessionStarted;
            return this;
        }

        public WombatInitializer SetHandlerMediationLoaded(WombatLib.OnAdMediationLoaded onAdMediationLoaded)
        {
            this.onAdMediationLoaded = onAdMediationLoaded;
            return this;
        }

        public WombatInitializer SetHandlerAbTestLoadedLoaded(WombatLib.OnAbTestDataLoaded onAbTestLoaded)
        {
            onAbTestDataLoaded = onAbTestLoaded;
            return this;
        }

        public void FinishInitialization()
        {
            // This must run before the key check below because it picks between the debug and
            // production key slots.
            if (WombatLib.GetIsDebugOrStagingBuildIndependentOfWombatFlags())
            {
                isDebugBuild = true;
                forceUseTestServer = true;
            }
            else
            {
                isDebugBuild = false;
                forceUseTestServer = false;
            }

            if (appSupportsLandscapeMode == false && appSupportsPortraitMode == false)
            {
                throw new NotImplementedException("no orienation set!");
            }

            // The key is looked up for the current build type, so a release build with only the
            // debug key set fails here, and so does a null or empty key.
            if (GetKeyBasedOnPlatformAndBuildType() == null ||
                GetKeyBasedOnPlatformAndBuildType().Length == 0)
            {
                throw new NotImplementedException("no wombat key set for " + platform.ToString());
            }

            if (onAdMediationLoaded == null)
            {
                throw new NotImplementedException("no wombat mediation loaded function callback set");
            }

            if (onNewSessionStarted == null)
            {
                throw new NotImplementedException("no wombat session started function callback set");
            }

            if (gameActivity == null)
            {
                throw new NotImplementedException("game activity not set for android to wombat lib init");
            }

            if (appSupportsLandscapeMode == false && appSupportsPortraitMode == false)
            {
                throw new Exception("You didn't set any supported orientations when initializing wombat!");
            }

            platform = PlatformType.AndroidGooglePlay;

            // Set before Initialize runs, so it stays true even if Initialize throws.
            WombatLib.WasInitializedUsingInitializedHelperClass = true;

            WombatLib.Initialize(
                gameActivity,
                isDebugBuild,
                platform, loadBannerAds, loadCrossPromoAds, loadPopupAds,
                GetKeyBasedOnPlatformAndBuildType(),
                appSupportsPortraitMode, appSupportsLandscapeMode,
                onNewSessionStarted, onAdMediationLoaded, onAbTestDataLoaded, abTestId, forceUseTestServer);
        }

        /// <summary>
        /// Maps the platform and build type to one of the six key fields, returning whatever is
        /// stored, null included; any platform other than the three shown throws.
        /// </summary>
        private string GetKeyBasedOnPlatformAndBuildType()
        {
            if (platform == PlatformType.AndroidGooglePlay)
            {
                if (isDebugBuild)
                {
                    return debugAndroidKey;
                }
                else
                {
                    return androidKey;
                }
            }
            else if (platform == PlatformType.AndroidAmazon)
            {
                if (isDebugBuild)
                {
                    return debugAmazonKey;
                }
                else
                {
                    return amazonKey;
                }
            }
            else if (platform == PlatformType.Windows8)
            {
                if (isDebugBuild)
                {
                    return debugUwpKey;
                }
                else
                {
                    return uwpKey;
                }
            }
            else
            {
                throw new Exception("Invalid platform type or wombat initializer");
            }
        }
    }
}
