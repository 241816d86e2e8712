/*
 * Coins given without money, built once as static fields: two page products, each paying only once
 * and using a saved settings flag as both its check and its marker, and three video products, one
 * per video ad zone, each paying VIDEO_REWARD.
 */
using Cribbage.Common.Properties;
using Draronor;

namespace Cribbage.Common.Screens.Popups
{
    /// <summary>
    /// Coins the game gives without money: for liking its page and subscribing to the newsletter
    /// (once each), and for watching videos.
    /// </summary>
    public static class InHouseProducts
    {
        public static readonly PageProduct Like = new PageProduct("Like", "purchase/facebook", StoreProperties.LIKE_REWARD,
            StoreProperties.FACEBOOK_PAGE_URL, null,
            () => AppSettingsManager.AppSettings.ReviewedFacebookAlready,
            () => AppSettingsManager.AppSettings.ReviewedFacebookAlready = true);

        /// <summary>
        /// Subscribe passes a resource key, which the MessageDialog shows before the page opens
        /// when a dialog is set.
        /// </summary>
        public static readonly PageProduct Subscribe = new PageProduct("Subscribe", "purchase/newsletter", StoreProperties.NEWSLETTER_REWARD,
            StoreProperties.NEWSLETTER_URL, "StoreDialog/Newsletter",
            () => AppSettingsManager.AppSettings.SubscribeNewsletterAlready,
            () => AppSettingsManager.AppSettings.SubscribeNewsletterAlready = true);

        /// <summary>
        /// VideoProduct uses this zone both to check whether a video is available and to play it.
        /// </summary>
        public static readonly VideoProduct PurchaseDialogVideo = new VideoProduct("PurchaseDialogVideo", "purchase/video", StoreProperties.VIDEO_REWARD, VideoAdZones.Purchase);

        public static readonly VideoProduct MainMenuVideo = new VideoProduct("MainMenuVideo", "mainmenu/freecoins", StoreProperties.VIDEO_REWARD, VideoAdZones.MainMenu);

        public static readonly VideoProduct GameOverVideo = new VideoProduct("GameOverVideo", "gameover/freebutton", StoreProperties.VIDEO_REWARD, VideoAdZones.EndGame);
    }
}
