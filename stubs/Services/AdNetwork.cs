// Stand-in for the ad network behind the game's interstitials: nothing is shown. An interstitial
// loads at once, and showing it counts it and closes it.
namespace Services
{
    public static class AdNetwork
    {
        public static bool InterstitialLoaded { get; private set; }

        public static int InterstitialsShown { get; private set; }

        public static void LoadInterstitial()
        {
            InterstitialLoaded = true;
        }

        /// <summary>
        /// Shows the loaded interstitial until the player closes it; false when none was loaded.
        /// </summary>
        public static bool ShowInterstitial()
        {
            if (!InterstitialLoaded)
                return false;
            InterstitialLoaded = false;
            InterstitialsShown++;
            return true;
        }
    }
}
