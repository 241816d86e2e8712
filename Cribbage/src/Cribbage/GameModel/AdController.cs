/*
 * Holds ad banner settings for landscape and portrait layouts and turns a rectangle in the game's
 * draw space into the screen position where a banner of a given size would sit centered.
 * GetAdLocation maps the rectangle through the component's DrawMode transform and scale, so
 * Component must be set before it is called. SetupAdvertising and RemoveBanners both go through
 * RemoveAdvertising.
 */
using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Draronor;

namespace Cribbage.GameModel
{
    public class AdController
    {
        public bool LandscapeMode;

        public List<AdPlacement> LandscapeAdPlacement = new List<AdPlacement>();
        public List<AdPlacement> PortraitAdPlacment = new List<AdPlacement>();
        DraronorGameComponent draronorComponent;
        bool needToResetAd = false;
        TimeSpan adTimer;

        public AdController(DraronorGameComponent draronorComponent)
        {
            this.draronorComponent = draronorComponent;
            // Each orientation gets its own list holding one placement sized 300 by 250, and these
            // lists replace the ones created by the field initializers.
            PortraitAdPlacment = new List<AdPlacement>()
            {
                new AdPlacement()
                {
                    AdUnitId = "YOUR_AD_UNIT_ID",
                    APPLICATION_KEY = "YOUR_APPLICATION_KEY",
                    WOMBAT_KEY = "YOUR_WOMBAT_KEY",
                    ControlWidth = 300,
                    ControlHeight = 250
                }
            };
            LandscapeAdPlacement = new List<AdPlacement>()
            {
                new AdPlacement()
                {
                    AdUnitId = "YOUR_AD_UNIT_ID",
                    APPLICATION_KEY = "YOUR_APPLICATION_KEY",
                    WOMBAT_KEY = "YOUR_WOMBAT_KEY",
                    ControlWidth = 300,
                    ControlHeight = 250
                }
            };
        }

        #region Ads

        /// <summary>
        /// Returns a fixed 1.0, so in GetAdLocation the multiplications and the division by scale
        /// leave the values unchanged.
        /// </summary>
        protected float GetDPIScale()
        {
            return 1.0f;
        }

		protected Vector2? GetAdLocation(float adWidth, float adHeight, Rectangle destinationRect)
		{
            float scale = GetDPIScale();
            adWidth *= scale;
            adHeight *= scale;
			// Only the top-left corner goes through the full transform, while width and height are
			// scaled on their own. Adding 0.5 before the int cast rounds non-negative values to
			// the nearest pixel.
			Vector2 topLeft = Vector2.Transform(new Vector2(destinationRect.X, destinationRect.Y), draronorComponent.DrawMode.Transform);
			Rectangle screenRect = new Rectangle((int)(topLeft.X + 0.5f), (int)(topLeft.Y + 0.5f), (int)(destinationRect.Width * draronorComponent.DrawMode.Scale.X + 0.5f), (int)(destinationRect.Height * draronorComponent.DrawMode.Scale.Y + 0.5f));
			// Null means the mapped area is smaller than the ad in at least one dimension, so no
			// banner fits.
			if (screenRect.Width < adWidth || screenRect.Height < adHeight)
			{
				return null;
			}
			// Example: screenRect at (100, 40) sized 500x300 with a 300x250 ad at scale 1 gives (200, 65).
			Vector2 location = new Vector2(screenRect.X + (screenRect.Width - adWidth) / 2, screenRect.Y + (screenRect.Height - adHeight) / 2) / scale;
			// Math.Round uses banker's rounding by default, so a coordinate of 64.5 becomes 64
			// rather than 65.
			location = new Vector2((int)Math.Round(location.X), (int)Math.Round(location.Y));
			return location;
		}
        /// <summary>
        /// Banner settings for one orientation. The AdLocation and CanDisplay callbacks start as
        /// null here.
        /// </summary>
        public class AdPlacement
        {
            public string AdUnitId = "YOUR_AD_UNIT_ID";
            public string APPLICATION_KEY = "YOUR_APPLICATION_KEY\u2002";
            public string WOMBAT_KEY = "YOUR_WOMBAT_KEY";
            public int ControlWidth = 300;
            public int ControlHeight = 250;
            public Func<Vector2?> AdLocation;
            public Func<bool> CanDisplay;
        }

        public void SetupAdvertising(Rectangle landscapeRect, Rectangle portraitRect)
        {
            RemoveAdvertising();
        }

        public void RemoveAdvertising()
        {
        }
        #endregion

        /// <summary>
        /// The screen the banners are placed on.
        /// </summary>
        public DraronorGameComponent Component
        {
            get { return draronorComponent; }
            set { draronorComponent = value; }
        }

        /// <summary>
        /// While set, the screen shows no banner.
        /// </summary>
        public bool DisableBanners;

        public void RemoveBanners()
        {
            RemoveAdvertising();
        }

        public  void Update(GameTime gameTime, Rectangle landscapeRect, Rectangle portraitRect )
        {
        }

        public bool SnapToTop;
    }
}
