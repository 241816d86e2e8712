using Cribbage.GameModel;

namespace Draronor.Advertising
{
    /// <summary>
    /// The game's ads: the banners placed beside a screen and the interstitial shown between rounds.
    /// </summary>
    public class AdManager
    {
        public static AdManager Instance { get; } = new AdManager();

        public AdController BannerAdController { get; } = new AdController(null);

        public InterstitialAdController InterstitialAdController { get; } = new InterstitialAdController();
    }
}
