using Cribbage.Common.Util;

namespace Cribbage.Common.Screens.Popups
{
    /// <summary>
    /// Coins for watching a video ad of one zone (VideoAdZones) to its end.
    /// </summary>
    public class VideoProduct : CribbageProduct
    {
        readonly int zone;

        public VideoProduct(string name, string icon, int amount, int zone)
            : base(name, icon, amount)
        {
            this.zone = zone;
        }

        public override bool CanPurchase
        {
            get { return VideoAds.IsAvailable(zone); }
        }

        public override void Purchase()
        {
            VideoAds.Play(zone, result =>
            {
                if (result == VideoAdResult.Completed)
                {
                    Complete();
                }
            });
        }
    }
}
