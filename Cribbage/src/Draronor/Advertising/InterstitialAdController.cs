using System;
using Services;

namespace Draronor.Advertising
{
    /// <summary>
    /// The full-screen ad from the ad network: one is loaded ahead, and the next is loaded once it
    /// has been shown.
    /// </summary>
    public class InterstitialAdController
    {
        public InterstitialAdController()
        {
            AdNetwork.LoadInterstitial();
        }

        public bool IsInterstitialAvailable()
        {
            return AdNetwork.InterstitialLoaded;
        }

        /// <summary>
        /// Shows the loaded ad; onInterstitialAdClosed runs when the player closes it, with true
        /// when it was shown.
        /// </summary>
        public void ShowInterstitial(Action<bool> onInterstitialAdClosed)
        {
            var shown = AdNetwork.ShowInterstitial();
            AdNetwork.LoadInterstitial();
            onInterstitialAdClosed(shown);
        }
    }
}
