/*
 * Lays out a concrete ad popup by passing buttons, image placement and background settings to
 * AdPopupDialogBase. DrawPopup draws the dialog background and the title and subtitle. The base
 * then draws the 160 px wide ad image centred at (480, 478) and the buttons on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Draronor;

namespace WombatUIHelpers
{
    public class AdPopupDialogUI : AdPopupDialogBase
    {
        /// <summary>
        /// Holds the same path as CommonAssets.BackgroundTexture. DrawPopup draws this one, while
        /// the base measures tap bounds from the other at scale 1.0, so the two must stay equal.
        /// </summary>
        const string DIALOG_BACKGROUND_TEXTURE = "ads_popup/popup_dialog";

        const float DIALOG_BACKGROUND_TEXTURE_SCALE = 1.0f;
        const float CROSS_PROMO_IMAGE_FROM_BACKEND_WIDTH_IN_PIXELS = 160;
        static readonly Vector2 DIALOG_BACKGROUND_TEXTURE_POSITION = new Vector2(480, 480);
        static readonly Vector2 CROSS_PROMO_IMAGE_FROM_BACKEND_POSITION = new Vector2(480, 478);

        /// <summary>
        /// Arguments follow the base order: yes, no, close. Yes is the green button on the right at
        /// (685, 645) and No is the red one on the left at (275, 645); both captions use the same
        /// text box.
        /// </summary>
        public AdPopupDialogUI(DraronorGame game) : base(
            game,
            new GameButton(new Vector2(685, 645), CommonAssets.ButtonGreen, font: GameSpecificAssets.Font, captionColor: GameSpecificAssets.ButtonTint, textRectangle: new Rectangle(-45, 15, 350, 64)),
            new GameButton(new Vector2(275, 645), CommonAssets.ButtonRed, font: GameSpecificAssets.Font, captionColor: GameSpecificAssets.ButtonTint, textRectangle: new Rectangle(-45, 15, 350, 64)),
            new GameButton(new Vector2(846, 266), CommonAssets.ButtonClose, scale: 0.75f),
            CROSS_PROMO_IMAGE_FROM_BACKEND_POSITION,
            CROSS_PROMO_IMAGE_FROM_BACKEND_WIDTH_IN_PIXELS,
            CommonAssets.BackgroundTexture,
            DIALOG_BACKGROUND_TEXTURE_POSITION,
            DIALOG_BACKGROUND_TEXTURE_SCALE)
        {
            keyboardButtonsEnabled = true;
        }

        public override void InitializePopup()
        {
            // The font is needed by DrawPopup for the title and subtitle.
            RegisterDemandAssets(new[] {
                GameSpecificAssets.Font,  // this is used to draw the title and subtitle
            });
        }

        public override void UpdatePopup(GameTime gameTime)
        {

        }

        public override void DrawPopup(GameTime gameTime)
        {
            // The background is drawn centred at its natural size here, the size the base class
            // uses for tap bounds.
            batch.DrawAssetCentered(AssetHelper.GetTexture(DIALOG_BACKGROUND_TEXTURE), DIALOG_BACKGROUND_TEXTURE_POSITION, Color.White);
            // The title goes in a 500 by 40 box around (480, 272), and the subtitle in a wider 620
            // by 40 box around (480, 337) below it, both in black.
            batch.DrawWrappedString(
                TextTitle, 
                DrawHelper.CenterRect(480, 272, 500, 40), GameSpecificAssets.Font, false, FontMode.Center, AdPopupDialogUI.GameSpecificAssets.Tint);
            batch.DrawWrappedString(
                TextSubtitle,
                DrawHelper.CenterRect(480, 337, 620, 40), GameSpecificAssets.Font, false, FontMode.Center, AdPopupDialogUI.GameSpecificAssets.Tint);
        }

        #region helper class
        public static class GameSpecificAssets
        {
            public const string Font = "fonts/calibribold40";
            public static Color Tint = Color.Black;
            /// <summary>
            /// Button captions are white, unlike the black title and subtitle.
            /// </summary>
            public static readonly Color ButtonTint = Color.White;
        }

        public static class CommonAssets
        {
            public const string ButtonGreen = "ads_popup/buttonGreen";
            public const string ButtonRed = "ads_popup/buttonRed";
            public const string ButtonClose = "ads_popup/close_cross";
            public const string BackgroundTexture = "ads_popup/popup_dialog";
        }
        #endregion
    }
}
