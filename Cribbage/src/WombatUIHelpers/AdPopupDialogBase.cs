/*
 * A game component that polls the popup library for an ad to show, loads its texts and image into
 * the dialog, and fades in only if the image decoded. Polling runs through
 * CheckIfPopupShouldBeShown, which nothing in this class calls, so the owner has to call it each
 * frame. Yes, or a released tap on the dialog background outside the buttons, records a click and
 * hands the popup to the library. No, Close and the back button just pop the dialog out.
 * Subclasses customise it through InitializePopup, UpdatePopup, DrawPopup and
 * OnPopupVisibleChanged, because Initialize, Update, Draw and OnVisibleChanged are sealed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Draronor;
using WombatLib = Wombat.WombatLib;
using WombatPopupLib = Wombat.WombatPopupLib;
using PopupResult = Wombat.PopupResult;
using Wombat;

namespace WombatUIHelpers
{
    public class AdPopupDialogBase : DraronorGameComponent
    {
        /// <summary>
        /// These indices must match the order of the button array passed to InitializeDrawMode in
        /// Initialize: close, yes, no.
        /// </summary>
        const int CLOSE_BUTTON = 0;
        const int YES_BUTTON = 1;
        const int NO_BUTTON = 2;

        const double TIME_BETWEEN_AD_UPDATE_CHECKS_IN_SECONDS = 1;

        string      _dialogBackgroundTexture;
        float       _dialogBackgroundTextureScale = 1.0f;
        Vector2     _dialogBackgroundTexturePosition = new Vector2(480, 480);

        float       _popupImageWidthInPixels = 1.0f;
        Vector2     _popupImagePosition = new Vector2(0, 0);

        public string TextTitle { get; private set; } = "NEW GAME";
        public string TextSubtitle { get; private set; } = "Do you want to check out or new game?";

        string      _textYesButton = "Yes";
        string      _textNoButton = "No";

        GameButton      _buttonYes;
        GameButton      _buttonNo;
        GameButton      _buttonClose;

        double          _timeUntilNextUpdate = 0.1;     // don't wait the full regular time because we really want the first ad to come in quick as possible

        /// <summary>
        /// Owned here: it is disposed when a later popup replaces it, and a null value makes Draw
        /// pop the dialog out.
        /// </summary>
        Texture2D       _textureOfPromoImageFromWeb;

        /// <summary>
        /// Set by ShowPopup before SetupUIFromPopup runs; OnYesClicked reads it to log and forward
        /// the click.
        /// </summary>
        PopupResult     _popup;

        protected DrawMode  _mainDraw;

        public AdPopupDialogBase(DraronorGame game, 
            GameButton yesButton, 
            GameButton noButton, 
            GameButton closeButton,
            Vector2 popupImagePosition, 
            float popupImageWidthInPixels, 
            string dialogBackgroundTexture, 
            Vector2 dialogBackgroundTexturePosition,
            float dialogBackgroundTextureScale
            ) : base(game)
        {
            _mainDraw = new DrawMode(960, 960);

            _buttonClose = closeButton;
            _buttonYes = yesButton;
            _buttonNo = noButton;

            _dialogBackgroundTexture = dialogBackgroundTexture;
            _dialogBackgroundTexturePosition = dialogBackgroundTexturePosition;
            _dialogBackgroundTextureScale = dialogBackgroundTextureScale;

            _popupImagePosition = popupImagePosition;
            _popupImageWidthInPixels = popupImageWidthInPixels;
            keyboardButtonsEnabled = true;
        }

        /// <summary>
        /// The timer drops by each frame's elapsed time and is reset to 1 s only when a check
        /// actually happens. At 60 fps the first check comes after about 6 frames (0.1 s), then
        /// about every 60. While LoadPopupAds is false the timer keeps going negative, so a check
        /// runs on the first call after it turns true. A null result leaves the dialog as it is.
        /// </summary>
        public void CheckIfPopupShouldBeShown(GameTime gameTime, bool debugForceShow = false)
        {
            // don't bother to check for ad new ad textures every frame; only do it every second
            _timeUntilNextUpdate -= gameTime.ElapsedGameTime.TotalSeconds;
            debugForceShow = false;     // truning this off because it's causing a lot of grief when testing (my analytics data is unusable)
            if (_timeUntilNextUpdate <= 0.0 && WombatLib.LoadPopupAds)
            {
                _timeUntilNextUpdate = TIME_BETWEEN_AD_UPDATE_CHECKS_IN_SECONDS;

                PopupResult popup = WombatPopupLib.CheckIfPopupShouldBeShown(debugForceShow: debugForceShow);

                if (popup != null)
                {
                    ShowPopup(popup);
                }
            }
        }

        /// <summary>
        /// Order: base setup, then the subclass's asset registration, then the buttons are
        /// registered in the index order used by ButtonSelected.
        /// </summary>
        public sealed override void Initialize()
        {
            base.Initialize();
            InitializePopup();
            InitializeDrawMode(_mainDraw, new GameButton[] { _buttonClose, _buttonYes, _buttonNo });
        }

        public virtual void InitializePopup()
        {

        }

        public virtual void DrawPopup(GameTime gameTime)
        {

        }

        public virtual void UpdatePopup(GameTime gameTime)
        {

        }

        public virtual void OnPopupVisibleChanged(object sender, EventArgs args)
        {

        }

        /// <summary>
        /// Close and No both dismiss without any analytics; only Yes records a click.
        /// </summary>
        public override void ButtonSelected(int button)
        {
            if (button == CLOSE_BUTTON || button == NO_BUTTON)
            {
                ChildPopOut();
            }
            else if (button == YES_BUTTON)
            {
                OnYesClicked();
            }

        }

        #region private methods
        /// <summary>
        /// The dialog is popped out first, so it closes even if no popup has been stored.
        /// </summary>
        private void OnYesClicked()
        {
            ChildPopOut();

            if (_popup != null)
            {
                DraronorAnalytics.Instance.Popups.Click(_popup.marketId, _popup.id.ToString() ?? "");
                WombatPopupLib.DoPopupClick(_popup);
            }
        }

        protected sealed override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);
            OnPopupVisibleChanged(sender, args);
        }

        /// <summary>
        /// The back button is treated exactly like the close button.
        /// </summary>
        internal override void OnBackButton()
        {
            ButtonSelected(CLOSE_BUTTON);
        }

        /// <summary>
        /// The dialog only fades in, and the impression is only recorded and the popup marked
        /// shown, when the image decoded. If decoding failed, the texture is null and the next Draw
        /// pops the dialog out.
        /// </summary>
        private void ShowPopup(PopupResult popup)
        {
            if (popup == null)
            {
                ChildPopOut();
                return;
            }

            _popup = popup;
            SetupUIFromPopup(popup);

            if (_textureOfPromoImageFromWeb != null)
            {
                // we have everything we need to show
                ChildFadeIn();
                DraronorAnalytics.Instance.Popups.Impressions(_popup.marketId, _popup.id.ToString() ?? "");
                WombatPopupLib.MarkThatPopupHasBeenShown(popup);
            }
        }

        /// <summary>
        /// Each field is filled in its own try block, so a failure in one keeps that field's
        /// earlier value without stopping the rest. The title and subtitle read _popup while the
        /// image reads the parameter, so _popup must be assigned before this runs.
        /// </summary>
        private void SetupUIFromPopup(PopupResult popup)
        {
            if (popup == null)
            {
                return;
            }

            try
            {
                string language = WombatLib.GetLanguageCode();

                // For Chinese and Japanese the title comes from a resource string instead of the
                // ad data. If the lookup returns the key itself, a fixed English title is used.
                if (language.StartsWith("zh") || language.StartsWith("ja"))
                {
                    TextTitle = game.GetResourceString("Crosspromo/PopupTitleAsian");
                    if (TextTitle.CompareTo("Crosspromo/PopupTitleAsian") == 0 || "Crosspromo/PopupTitleAsian".Length == 0)
                    {
                        TextTitle = "Check out our game";
                    }
                }
                else
                {  //otherwise grab it from the ad's title text data
                    TextTitle = _popup.titleTextData.ReadObjectFromValue().ReadNullableStringFromJsonObject("text");
                }
            }
            catch { }

            try
            {
                    
                TextSubtitle = _popup.subtitleTextData.ReadObjectFromValue().ReadNullableStringFromJsonObject("text");
            }
            catch { }

            try
            {
                _textYesButton = game.GetResourceString("Crosspromo/Yes");
            }
            catch { }

            try
            {
                _textNoButton = game.GetResourceString("Crosspromo/No");
            }
            catch { }

            try
            {
                // The image is decoded from bytes already held by the popup result, so no download
                // happens here. The last popup's texture is released first.
                _textureOfPromoImageFromWeb?.Dispose();
                _textureOfPromoImageFromWeb = Texture2D.FromStream(game.GraphicsDevice, new System.IO.MemoryStream(popup.imageBytes));
            }
            catch (Exception)
            {
                // something wrong with this popup image; mark it as broke so it doesn't keep trying to be displayed
                _textureOfPromoImageFromWeb = null;
                WombatPopupLib.InvalidatePopupImage(popup);
            }
        }

        /// <summary>
        /// Counts only touches released while no child dialog is active. A release inside any
        /// button is ignored. Otherwise the release is tested against the background's scaled
        /// bounds: centre plus or minus half of width and height times scale. For example, a 600 by
        /// 400 texture at (480, 480) with scale 1 covers x 180 to 780 and y 280 to 680. The first
        /// hit ends the loop.
        /// </summary>
        private Boolean HasClickOnBackgroundHappened() 
        {
            bool isBackgroundClick = false;
            TouchCollection touches = GetTrueTouchState();
            if (touches.Count > 0 && ActiveChild == null) 
            {
                for(int i = 0; i < touches.Count; i++) 
                {
                    TouchLocation touch = touches[i];

                    if (touch.State == TouchLocationState.Released) 
                    {
                        bool isButtonClick = false;
                        for (int j = 0; j < DrawMode.Buttons.Length; ++j) 
                        {
                            if (DrawMode.Buttons[j].Contains(touch.Position)) 
                            {
                                isButtonClick = true;
                            }
                        }

                        if (!isButtonClick)
                        {
                            var dialogBackgroundTexture = AssetHelper.GetTexture(_dialogBackgroundTexture);

                            float minX = _dialogBackgroundTexturePosition.X - dialogBackgroundTexture.Width * _dialogBackgroundTextureScale * 0.5f;
                            float maxX = _dialogBackgroundTexturePosition.X + dialogBackgroundTexture.Width * _dialogBackgroundTextureScale * 0.5f;
                            float minY = _dialogBackgroundTexturePosition.Y - dialogBackgroundTexture.Height * _dialogBackgroundTextureScale * 0.5f;
                            float maxY = _dialogBackgroundTexturePosition.Y + dialogBackgroundTexture.Height * _dialogBackgroundTextureScale * 0.5f;

                            if (touch.Position.X >= minX && touch.Position.X <= maxX && touch.Position.Y >= minY && touch.Position.Y <= maxY)
                            {
                                isBackgroundClick = true;
                                break;
                            }
                        }
                        
                    }
                }
            }
            return isBackgroundClick;
        }

        #endregion private methods

        #region sealed methods
        /// <summary>
        /// Base update runs first, then a background tap is handled like Yes, and finally the
        /// subclass hook runs.
        /// </summary>
        public sealed override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if (HasClickOnBackgroundHappened()) {
                // a tap on the dialog background outside the buttons counts as accepting the ad
                OnYesClicked();
            }

            UpdatePopup(gameTime);
        }

        public sealed override void Draw(GameTime gameTime)
        {
            // With no image nothing is drawn. The dialog is popped out unless it is transitioning
            // while disabled.
            if (_textureOfPromoImageFromWeb == null)
            {
                if(!IsTransitioning || Enabled)
                {
                    ChildPopOut();
                }
                return;
            }

            // Captions are copied onto the buttons each frame, so they always show the text set by
            // the latest SetupUIFromPopup.
            _buttonYes.Caption = _textYesButton;
            _buttonNo.Caption = _textNoButton;

            // we've got our image; we can now show it
            base.Draw(gameTime);
            DrawPopup(gameTime);

            // Scales uniformly to the target width, so the height keeps the aspect ratio. For
            // example, a 320 px wide image with a 160 px target draws at 0.5, centred on
            // _popupImagePosition.
            float scale = _popupImageWidthInPixels / _textureOfPromoImageFromWeb.Width;

            batch.Draw(
                _textureOfPromoImageFromWeb,
                _popupImagePosition,
                null,
                Color.White, 0.0f,
                GetOrigin(_textureOfPromoImageFromWeb),
                scale,
                SpriteEffects.None, 0.0f);

            DrawAllButtons();
        }
        #endregion sealed methods

        #region helpers
        /// <summary>
        /// Returns the texture's centre, so draws using it are centred on their position. For
        /// example, a 200 by 100 texture gives (100, 50).
        /// </summary>
        public static Vector2 GetOrigin(Texture2D tex)
        {
            return new Vector2(tex.Width, tex.Height) * 0.5f;
        }
        #endregion helpers
    }
}
