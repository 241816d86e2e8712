/*
 * Configures a cross-promotion dialog by passing fixed button positions, asset names, sizes,
 * colours and strings to AdCrossPromoDialogBase, and fills in its drawing hooks. While ad images
 * are not shown, PreDrawPromo paints a flat placeholder rectangle where the promo image goes.
 * PostDrawPromo then draws the dialog frame, a logo, the page dots (only while images are shown)
 * and the title. The logo, dots and title choose their positions by landscape or portrait image
 * mode. The dot row reads the page count and current page from GetSelectionState.
 */
using Draronor;
using WombatLib = Wombat.WombatLib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WombatUIHelpers
{
    public class AdCrossPromoDialogUI : AdCrossPromoDialogBase
    {
        /// <summary>
        /// The base arguments are positional, so their order must match the base constructor's
        /// parameter list. The first three buttons are full size and the last three are scaled
        /// down, giving two left/right/close sets. The homepage and loading strings are fetched
        /// once here, at construction.
        /// </summary>
        public AdCrossPromoDialogUI(DraronorGame game)
            : base(
                  game,
                  new GameButton(new Vector2(90, 488), CommonAssets.ArrowLeft),
                  new GameButton(new Vector2(959, 488), CommonAssets.ArrowRight),
                  new GameButton(new Vector2(950, 130), CommonAssets.ButtonClose),
                  new GameButton(new Vector2(80, 550), CommonAssets.ArrowLeft, scale: 0.75f),
                  new GameButton(new Vector2(519, 550), CommonAssets.ArrowRight, scale: 0.75f),
                  new GameButton(new Vector2(520, 70), CommonAssets.ButtonClose, scale: 0.9f),
                  new Vector2(0, 35),
                  new Vector2(0, 15),
                  CROSS_PROMO_IMAGE_FROM_BACKEND_LANDSCAPE_WIDTH_IN_PIXELS,
                  CROSS_PROMO_IMAGE_FROM_BACKEND_PORTRAIT_WIDTH_IN_PIXELS,
                  CommonAssets.BackgroundTextureLandscape,
                  CommonAssets.BackgroundTexturePortrait,
                  DIALOG_BACKGROUND_TEXTURE_SCALE,
                  CommonAssets.AdButton,
                  GameSpecificAssets.Font,
                  0.85f,
                  0.1f,
                  true,
                  new Vector2(650, 170),
                  35f,
                  new Vector2(450, 170),
                  0f,
                  DraronorGame.Instance.GetResourceString("Crosspromo/Homepage"),
                  Color.White,
                  -11,
                  Color.White,
                  DraronorGame.Instance.GetResourceString("Crosspromo/Loading"),
                  Color.White,
                  25)
        {
            keyboardButtonsEnabled = true;
        }

        /// <summary>
        /// The font is registered so it is available for the title, which is drawn with it on every
        /// frame.
        /// </summary>
        public override void InitializePromo()
        {
            RegisterDemandAssets(new[] {
                GameSpecificAssets.Font,  // used when drawing a place holder during loading area
            });
        }

        /// <summary>
        /// Empty: this dialog keeps no per-frame state of its own.
        /// </summary>
        public override void UpdatePromo(GameTime gameTime)
        {

        }

        public override void PreDrawPromo(bool areAdImagesShown, GameTime gameTime)
        {
            if (!areAdImagesShown)
            {
                Vector2 pos = _dialogBackgroundTexturePosition;

                // draw a place holder for loading
                {
                    // The placeholder is as wide as the current promo image and centred on the
                    // dialog's X. Its top sits above the dialog's Y: landscape spans Y-250 to
                    // Y+362 (612 tall), portrait spans Y-400 to Y+452 (852 tall).
                    float placeHolderOffsetY = _imageMode == ImageMode.Landscape ? -250f : -400f;
                    float placeHolderHeight = _imageMode == ImageMode.Landscape ? 612f : 852f;
                    game.Util.DrawRectangle(
                        batch,
                        new Rectangle((int)(pos.X - _crossPromoImageWidthInPixels / 2.0f), (int)(pos.Y + placeHolderOffsetY), (int)_crossPromoImageWidthInPixels, (int)placeHolderHeight),
                        new Color(0x6d, 0x81, 0x96));
                }
            }
        }

        public override void PostDrawPromo(bool areAdImagesShown, GameTime gameTime)
        {
            // The frame is centred on the dialog position through GetOrigin, at the same 1.2 scale
            // the constructor gives the base.
            Texture2D currentPageBackgroundTexture = AssetHelper.GetTexture(_dialogBackgroundTextureCurrent);
            batch.Draw(
                currentPageBackgroundTexture,
                _dialogBackgroundTexturePosition,
                null,
                Color.White, 0.0f,
                GetOrigin(currentPageBackgroundTexture),
                DIALOG_BACKGROUND_TEXTURE_SCALE,
                SpriteEffects.None, 0.0f);

            // draw the robot icon in the top left of the dialog
            Texture2D logo = AssetHelper.GetTexture(CommonAssets.RsgGuy);
            // The logo sits up and to the left of the dialog centre. In landscape it is at (-415,
            // -317) and scale 0.75; in portrait it is at (-220, -445) and scale 0.5, matching the
            // narrower portrait frame.
            if (_imageMode == ImageMode.Landscape)
            {
                float logoScale = 0.75f;
                batch.Draw(logo, _dialogBackgroundTexturePosition + new Vector2(-415, -317), null,
                    Color.White, 0.0f,
                    GetOrigin(logo), logoScale,
                    SpriteEffects.None, 0.0f);
            }
            else
            {
                float logoScale = 0.5f;
                batch.Draw(logo, _dialogBackgroundTexturePosition + new Vector2(-220, -445), null,
                    Color.White, 0.0f,
                    GetOrigin(logo), logoScale,
                    SpriteEffects.None, 0.0f);
            }

            // draw the dots for the image selection
            if (areAdImagesShown)
            {
                // The dots are skipped while the placeholder is up, since there are no pages to
                // choose between yet.
                DrawSeletionDots();
            }

            // The title is looked up on every draw. Landscape centres it in a 600 by 120 box whose
            // top is 375 above the dialog's Y; portrait uses a 350 by 90 box whose top is 490
            // above.
            string titleString = DraronorGame.Instance.GetResourceString("Crosspromo/Title");
            if (_imageMode == ImageMode.Landscape)
            {
                batch.DrawWrappedString(titleString, new Rectangle((int)(_dialogBackgroundTexturePosition.X - 300), (int)(_dialogBackgroundTexturePosition.Y - 375), 600, 120),
                        FontMode.Center, VerticalAlign.Center,
                        new Color(250, 250, 250), true, new[] { AssetHelper.GetBMFont(GameSpecificAssets.Font) });
            }
            else
            {
                batch.DrawWrappedString(titleString, new Rectangle((int)(_dialogBackgroundTexturePosition.X - 175), (int)(_dialogBackgroundTexturePosition.Y - 490), 350, 90),
                        FontMode.Center, VerticalAlign.Center,
                        new Color(250, 250, 250), true, new[] { AssetHelper.GetBMFont(GameSpecificAssets.Font) });
            }
        }



        /// <summary>
        /// Lays the dots out as one row centred on the dialog's X, each 36 px square with 14 px
        /// gaps. For 3 items the row is 36*3 + 14*2 = 136 wide, so left edges fall at -68, -18 and
        /// 32 from the centre and the last dot ends at +68. The row sits 331 px (landscape) or 442
        /// px (portrait) below the centre.
        /// </summary>
        private void DrawSeletionDots()
        {
            const int DOT_LENGTH = 36;
            const int DOT_SPACING = 14;
            const int DOT_IMAGE_OFFSET_LANDSCAPE = 331;
            const int DOT_IMAGE_OFFSET_PORTRAIT = 442;

            SelectionState selection = GetSelectionState();
            int numItems = selection.numItems;

            // With no items nothing is drawn. This also keeps the (numItems - 1) gap count from
            // going negative.
            if (numItems > 0)
            {
                // calculate the length of the entire dot cluster
                float dotsLength = DOT_LENGTH * numItems + DOT_SPACING * (numItems - 1);

                // find the left most starting point of the dots
                float dotLeftX = -dotsLength * 0.5f;

                // offset between the positions of adjacent dots
                float offset = DOT_LENGTH + DOT_SPACING;

                // draw each individual dot
                for (int index = 0; index < numItems; ++index)
                {
                    string dotRef = null;
                    // If currentSelectedIndex matches no index in range, every dot draws as
                    // unselected.
                    if (selection.currentSelectedIndex == index)
                    {
                        dotRef = CommonAssets.DotSelected;
                    }
                    else
                    {
                        dotRef = CommonAssets.DotUnselected;
                    }

                    int imageOffset = _imageMode == ImageMode.Landscape ? DOT_IMAGE_OFFSET_LANDSCAPE : DOT_IMAGE_OFFSET_PORTRAIT;

                    Rectangle destination = new Rectangle(
                            (int)(_dialogBackgroundTexturePosition.X + dotLeftX),
                            (int)(_dialogBackgroundTexturePosition.Y + imageOffset),
                            DOT_LENGTH, DOT_LENGTH);

                    batch.Draw(AssetHelper.GetTexture(dotRef), destination, Color.White);

                    dotLeftX += offset;
                }
            }
        }

        /// <summary>
        /// Shared by the base constructor argument and the frame draw in PostDrawPromo, so both use
        /// the same size.
        /// </summary>
        private const float DIALOG_BACKGROUND_TEXTURE_SCALE = 1.2f;

        /// <summary>
        /// Promo image widths handed to the base for each orientation; the placeholder width is
        /// read back through the base's _crossPromoImageWidthInPixels.
        /// </summary>
        private const float CROSS_PROMO_IMAGE_FROM_BACKEND_LANDSCAPE_WIDTH_IN_PIXELS = 960;
        private const float CROSS_PROMO_IMAGE_FROM_BACKEND_PORTRAIT_WIDTH_IN_PIXELS = 505;

        /// <summary>
        /// Content paths resolved through AssetHelper.GetTexture when drawing.
        /// </summary>
        public static class CommonAssets
        {
            public const string ArrowLeft = "ads_crosspromo/arrowleft";
            public const string ArrowRight = "ads_crosspromo/arrowright";
            public const string ButtonClose = "ads_crosspromo/close_cross";

            public const string BackgroundTextureLandscape = "ads_crosspromo/dialog";
            public const string BackgroundTexturePortrait = "ads_crosspromo/dialog_vert";

            public const string DotSelected = "ads_crosspromo/selected";
            public const string DotUnselected = "ads_crosspromo/unselected";

            public const string AdButton = "ads_crosspromo/button";
            public const string GridButtonDefault = "ads_crosspromo/defaultgrid";
            public const string GridButtonGlow = "ads_crosspromo/gridglow";

            public const string RsgGuy = "ads_crosspromo/lorvivio_guy";
        }

        public static class GameSpecificAssets
        {
            public const string Font = "fonts/calibribold40";
            public const string FontHighRes = "fonts/calibribold40";
        }
    }
}
