/*
 * Draws the loading screen: a background, a logo and a progress bar filled to
 * AssetHelper.PercentLoaded. Draw picks landscape or portrait coordinates through IsLandscapeMode,
 * and both draw modes have no buttons. All drawing happens in a freshly begun batch between
 * SaveContext and RestoreContext. The background is scaled by DrawBackground to cover the draw
 * mode's padding.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using MonoStrap.MonoStrap.Extension;
using Draronor;

namespace Cribbage.Screens
{
    public class LoadingScreen : DraronorGameComponent
    {
        Draronor.DrawMode portraitDraw = new Draronor.DrawMode(960, 1600);
        Draronor.DrawMode landscapeDraw = new Draronor.DrawMode(1600, 960);

        public LoadingScreen(DraronorGame game) :
            base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            InitializeDrawMode(portraitDraw, null);
            InitializeDrawMode(landscapeDraw, null);
        } 
        
        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // The batch state is saved, the batch is ended and begun again with default settings,
            // and the saved state is restored at the end.
            batch.SaveContext();

            batch.End();

            batch.Begin();

            // Turns the 0–100 percentage into a 0–1 fraction, e.g. 45 becomes 0.45, which
            // GetProgressionWidth uses to crop the bar's source rectangle.
            float percent = AssetHelper.PercentLoaded / 100.0f;
            if (this.IsLandscapeMode(landscapeDraw))
            {
                //Landscape
                var loadingBackground = AssetHelper.GetTexture("loading/ladnscapeloading_preload");
                DrawBackground(gameTime, loadingBackground, new Vector2(800.0f, 480.0f));
                // Positions are snapped to the bottom of the draw mode, so the logo and bar keep
                // their distance from the bottom edge.
                batch.DrawAssetCentered(AssetHelper.GetTexture("loading/logo_preload"), new Vector2(800.0f, 880.0f).SnapToBottomDrawMode(DrawMode), Color.White);


                //Cropping loading asset to display loading progress
                batch.DrawAssetCentered(AssetHelper.GetTexture("loading/loadingbarback_preload"), new Vector2(800.0f, 700.0f).SnapToBottomDrawMode(DrawMode), Color.White);
                var loadingBar = AssetHelper.GetTexture("loading/loading_preload");
                var loadingBarRect = AssetHelper.GetTexture("loading/loading_preload").Bounds;
                // The bar is drawn from its top-left corner, so cropping trims it from the right.
                // A full bar 600 wide starts at x 502 and sits centred 2 px right of the back at
                // 800.
                batch.Draw(loadingBar, new Vector2(802.0f - loadingBarRect.Width / 2.0f, 700.0f - loadingBarRect.Height / 2.0f).SnapToBottomDrawMode(DrawMode), loadingBarRect.GetProgressionWidth(percent), Color.White);
            }
            else
            {
                //Portrait
                var loadingBackground = AssetHelper.GetTexture("loading/portraitloading_preload");
                DrawBackground(gameTime, loadingBackground, new Vector2(480.0f, 800.0f));
                batch.DrawAssetCentered(AssetHelper.GetTexture("loading/logo_preload"), new Vector2(480.0f, 1520.0f).SnapToBottomDrawMode(DrawMode), Color.White);


                //Cropping loading asset to display loading progress
                batch.DrawAssetCentered(AssetHelper.GetTexture("loading/loadingbarback_preload"), new Vector2(480.0f, 1320.0f).SnapToBottomDrawMode(DrawMode), Color.White);
                var loadingBar = AssetHelper.GetTexture("loading/loading_preload");
                var loadingBarRect = AssetHelper.GetTexture("loading/loading_preload").Bounds;
                // Same as landscape: a full bar is centred 2 px right of the back at x 480, e.g. a
                // width of 600 starts at 182.
                batch.Draw(loadingBar, new Vector2(482.0f - loadingBarRect.Width / 2.0f, 1320.0f - loadingBarRect.Height / 2.0f).SnapToBottomDrawMode(DrawMode), loadingBarRect.GetProgressionWidth(percent), Color.White);
            }

            batch.RestoreContext();
        }

        /// <summary>
        /// Scales the texture uniformly about its centre by the larger of the two axis factors, so
        /// the padding is covered on both axes. For a texture 1600 wide with PaddingWidth 100,
        /// scaleX is (200+1600)/1600 = 1.125. Abs treats negative padding like positive.
        /// </summary>
        public void DrawBackground(GameTime gameTime, Texture2D tex, Vector2 pos)
        {
            float scaleX = (Math.Abs(DrawMode.PaddingWidth * 2f) + tex.Width) / tex.Width;
            float scaleY = (Math.Abs(DrawMode.PaddingHeight * 2f) + tex.Height) / tex.Height;
            batch.Draw(tex, pos, null, Color.White, 0, new Vector2(tex.Width, tex.Height) / 2, new Vector2(Math.Max(scaleX, scaleY)), SpriteEffects.None, 0);
        }
    }
}
