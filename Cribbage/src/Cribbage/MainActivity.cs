using Android.App;
using Android.OS;
using Cribbage.Common.Properties;
using Cribbage.Common.Util;
using Draronor;
using Draronor.Billing;
using Draronor.PushNotifications;
using Microsoft.Xna.Framework;
using Wombat;

namespace Cribbage
{
    /// <summary>
    /// The app's activity: Android starts the game through it. It creates the game when created and
    /// saves the player's state when paused.
    /// </summary>
    public class MainActivity : Activity
    {
        const string WOMBAT_KEY = "YOUR_WOMBAT_KEY";

        public static MainActivity Current { get; private set; }

        public CribbageGame Game { get; private set; }

        /// <summary>
        /// Removing the ads, bought once in the platform's store.
        /// </summary>
        public StoreProduct RemoveAdsProduct { get; } = new StoreProduct(StoreProperties.REMOVE_ADS_ID, false);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Current = this;
            Game = new CribbageGame();
            StartCrossPromotion();
        }

        /// <summary>
        /// Wombat's session (popups, promos, the A/B test) on the server of WombatLib.ServerAddressSetting,
        /// and the push notification the app was opened from, if any.
        /// </summary>
        void StartCrossPromotion()
        {
            Draronor.PushNotifications.Game.Activity = this;
            WombatInitializer.PrepareForInitialization()
                .SetApplicationKeyGooglePlayServerProduction(WOMBAT_KEY)
                .SetApplicationKeyGooglePlayServerDebugAndStaging(WOMBAT_KEY)
                .SetSupportedOrientations(DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight | DisplayOrientation.Portrait)
                .SetLoadAdsPopup()
                .SetLoadAdsPromoGrid()
                .SetAndroidActivity(this)
                .SetHandlerNewSessionStarted(sessionId => DraronorEventLogger.LogAsync("Wombat", "session " + sessionId, false))
                .SetHandlerMediationLoaded(VideoAds.UseProviders)
                .EnableABTests(ABTestHelper.GetABTestId())
                .SetHandlerAbTestLoadedLoaded(ABTestHelper.OnAbTestDataLoaded)
                .FinishInitialization();
            PushNotificationController.Initialize(this, Intent);
        }

        protected override void OnPause()
        {
            base.OnPause();
            Game.SaveState();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Game.Dispose();
        }
    }
}
