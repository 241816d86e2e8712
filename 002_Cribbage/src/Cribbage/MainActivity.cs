using Android.App;
using Android.OS;
using Cribbage.Common.Properties;
using Draronor.Billing;

namespace Cribbage
{
    /// <summary>
    /// The app's activity: Android starts the game through it. It creates the game when created and
    /// saves the player's state when paused.
    /// </summary>
    public class MainActivity : Activity
    {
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
