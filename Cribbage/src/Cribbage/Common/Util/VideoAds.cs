using System;
using System.Collections.Generic;
using Draronor.Advertising;
using Microsoft.Xna.Framework;

namespace Cribbage.Common.Util
{
    /// <summary>
    /// Rewarded video ads: one ad zone per place a video plays (VideoAdZones), each keeping a video
    /// loaded from its providers in turn. A component of the game, so the zones load while it runs
    /// and results arrive on the game's thread.
    /// </summary>
    public class VideoAds : GameComponent
    {
        /// <summary>
        /// The provider used until the backend's ad mediation names others.
        /// </summary>
        public const string DEFAULT_PROVIDER = "video";

        static readonly int[] ZONES = { VideoAdZones.Purchase, VideoAdZones.EndGame, VideoAdZones.MainMenu };
        static VideoAds current;

        Dictionary<int, AdZone> zones;
        readonly List<ShowAdTask> showing = new List<ShowAdTask>();

        public VideoAds(Game game)
            : base(game)
        {
            current = this;
            UseProviders(new[] { DEFAULT_PROVIDER });
        }

        /// <summary>
        /// Loads from these providers (ids as the backend's ad mediation names them), in this order,
        /// in place of the ones before. The new zones replace the old ones at once, so the backend's
        /// answer may arrive on any thread.
        /// </summary>
        public static void UseProviders(string[] providerIds)
        {
            var zones = new Dictionary<int, AdZone>();
            foreach (var zone in ZONES)
            {
                var adZone = new VideoAdZone();
                foreach (var id in providerIds)
                {
                    adZone.RegisterProvider(new NetworkVideoAdProvider(id, zone.ToString()));
                }
                zones[zone] = adZone;
            }
            current.zones = zones;
        }

        public static bool IsAvailable(int zone)
        {
            return current != null && current.zones[zone].AdAvailable;
        }

        /// <summary>
        /// Plays the zone's video. The result comes through onResult: NoAdAvailable at once when no
        /// video is loaded, else Completed or Cancelled once the video ends.
        /// </summary>
        public static void Play(int zone, Action<VideoAdResult> onResult)
        {
            if (!IsAvailable(zone))
            {
                onResult(VideoAdResult.NoAdAvailable);
                return;
            }
            var task = new ShowAdTask(onResult);
            current.showing.Add(task);
            current.zones[zone].Show(task);
        }

        public override void Update(GameTime gameTime)
        {
            foreach (var zone in zones.Values)
            {
                zone.Update(gameTime);
            }
            showing.RemoveAll(task => task.Deliver());
        }
    }
}
