/*
 * Pages through the ready promos in a dialog that is landscape or portrait depending on the
 * current draw mode, drawing each promo's image, an install button and a homepage link. Touches
 * that miss the framework's buttons are tested against the install button first, then the homepage
 * link. WombatPromoLib's PromosUpdated event only raises a flag, and Update swaps in the new list
 * while staying on the same promo where it can. Decoded images are cached per byte array.
 * DrawGridButton picks the promo the dialog later opens on, and subclasses hook in through the
 * virtual Initialize, Update and Draw methods.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Draronor;
using Wombat;

namespace WombatUIHelpers
{
    /// <summary>
    /// Cross-promotion dialog: pages through Wombat's ready promos, each shown by its image for the
    /// window's orientation with an install button placed from the promo's button data. A page shown
    /// logs the promo's view, install logs its click and opens its store page, and the homepage link
    /// opens the studio's page. Subclasses draw the dialog around the image.
    /// </summary>
    public class AdCrossPromoDialogBase : DraronorGameComponent
    {
        /// <summary>
        /// Indices into the per-orientation button arrays, which the constructor fills in this
        /// order; ButtonSelected and GetButtonState receive them.
        /// </summary>
        const int LEFT_BUTTON = 0;
        const int RIGHT_BUTTON = 1;
        const int CLOSE_BUTTON = 2;

        const string DEFAULT_INSTALL_TEXT = "Install Now";
        /// <summary>
        /// Period of the grid glow's pulse: with 1.5 it goes from full to zero and back every 1.5
        /// seconds.
        /// </summary>
        const float GRID_GLOW_SECONDS = 1.5f;

        public enum ImageMode
        {
            Landscape,
            Portrait,
        }

        /// <summary>
        /// A copy of the page count and current index; with no promos both are 0.
        /// </summary>
        public struct SelectionState
        {
            public int numItems;
            public int currentSelectedIndex;
        }

        /// <summary>
        /// These protected fields are recomputed by UpdateLayout at the start of each Update and
        /// Draw, so subclasses read the current orientation's values.
        /// </summary>
        protected Vector2 _dialogBackgroundTexturePosition;
        protected ImageMode _imageMode;
        protected float _crossPromoImageWidthInPixels;
        protected string _dialogBackgroundTextureCurrent;

        /// <summary>
        /// UpdateLayout treats the dialog as landscape only while the current DrawMode is this
        /// exact instance; any other mode counts as portrait.
        /// </summary>
        readonly DrawMode _landscapeDraw = new DrawMode(1050, 960);
        readonly DrawMode _portraitDraw = new DrawMode(600, 1120);
        readonly GameButton[] _landscapeButtons;
        readonly GameButton[] _portraitButtons;
        readonly Vector2 _imageOffsetLandscape, _imageOffsetPortrait;
        readonly float _imageWidthLandscape, _imageWidthPortrait;
        readonly string _backgroundLandscape, _backgroundPortrait;
        readonly float _backgroundScale;
        readonly string _adButtonTexture;
        readonly string _font;
        readonly float _installTextScale;
        readonly float _defaultInstallButtonShare;
        readonly bool _hideArrowsAtEnds;
        readonly Vector2 _homepagePositionLandscape, _homepagePositionPortrait;
        readonly float _homepageTextHeightLandscape, _homepageTextHeightPortrait;
        readonly string _homepageText;
        readonly Color _homepageColor, _homepageUnderlineColor;
        readonly int _homepageUnderlineOffset;
        readonly string _loadingText;
        readonly Color _loadingColor;
        readonly int _loadingTextHeight;

        /// <summary>
        /// Keys are the promo's byte arrays, compared by reference, so only the same array finds
        /// its texture again. A failed decode is stored as null and is not retried.
        /// </summary>
        readonly Dictionary<byte[], Texture2D> _textures = new Dictionary<byte[], Texture2D>();
        List<PromoResult> _promos = new List<PromoResult>();
        int _currentIndex;
        /// <summary>
        /// Set from the PromosUpdated handler and read and cleared in Update, so the promo list is
        /// only replaced inside Update; volatile makes the write visible across threads.
        /// </summary>
        volatile bool _promosChanged;
        /// <summary>
        /// Chosen once by DrawGridButton; the dialog opens on this promo when it is still among the
        /// ready ones.
        /// </summary>
        PromoResult _gridPromo;

        /// <summary>
        /// Left, right and close buttons per orientation; the image's offset from the dialog's centre
        /// and its width; the backgrounds and their scale; the install button's texture, the font,
        /// the share of the button its text fills and (without a rect in the button data) its
        /// half-size as a share of the image; whether the arrows hide at the first and last page; the
        /// homepage link's centre (from the background's top left corner) and text height per
        /// orientation (0 hides it), its text, colour, underline offset from the text's bottom and
        /// underline colour; the text shown while no promo image is ready, its colour and height.
        /// </summary>
        public AdCrossPromoDialogBase(DraronorGame game,
            GameButton leftButtonLandscape, GameButton rightButtonLandscape, GameButton closeButtonLandscape,
            GameButton leftButtonPortrait, GameButton rightButtonPortrait, GameButton closeButtonPortrait,
            Vector2 imageOffsetLandscape, Vector2 imageOffsetPortrait,
            float imageWidthLandscape, float imageWidthPortrait,
            string backgroundLandscape, string backgroundPortrait, float backgroundScale,
            string adButtonTexture, string font,
            float installTextScale, float defaultInstallButtonShare, bool hideArrowsAtEnds,
            Vector2 homepagePositionLandscape, float homepageTextHeightLandscape,
            Vector2 homepagePositionPortrait, float homepageTextHeightPortrait,
            string homepageText, Color homepageColor, int homepageUnderlineOffset, Color homepageUnderlineColor,
            string loadingText, Color loadingColor, int loadingTextHeight)
            : base(game)
        {
            // Array order must match LEFT_BUTTON, RIGHT_BUTTON and CLOSE_BUTTON.
            _landscapeButtons = new[] { leftButtonLandscape, rightButtonLandscape, closeButtonLandscape };
            _portraitButtons = new[] { leftButtonPortrait, rightButtonPortrait, closeButtonPortrait };
            _imageOffsetLandscape = imageOffsetLandscape;
            _imageOffsetPortrait = imageOffsetPortrait;
            _imageWidthLandscape = imageWidthLandscape;
            _imageWidthPortrait = imageWidthPortrait;
            _backgroundLandscape = backgroundLandscape;
            _backgroundPortrait = backgroundPortrait;
            _backgroundScale = backgroundScale;
            _adButtonTexture = adButtonTexture;
            _font = font;
            _installTextScale = installTextScale;
            _defaultInstallButtonShare = defaultInstallButtonShare;
            _hideArrowsAtEnds = hideArrowsAtEnds;
            _homepagePositionLandscape = homepagePositionLandscape;
            _homepagePositionPortrait = homepagePositionPortrait;
            _homepageTextHeightLandscape = homepageTextHeightLandscape;
            _homepageTextHeightPortrait = homepageTextHeightPortrait;
            _homepageText = homepageText;
            _homepageColor = homepageColor;
            _homepageUnderlineOffset = homepageUnderlineOffset;
            _homepageUnderlineColor = homepageUnderlineColor;
            _loadingText = loadingText;
            _loadingColor = loadingColor;
            _loadingTextHeight = loadingTextHeight;
        }

        public sealed override void Initialize()
        {
            base.Initialize();
            // The subclass hook runs before the draw modes are set up. The final UpdateLayout
            // fills the protected layout fields before the first Draw.
            InitializePromo();
            InitializeDrawMode(_landscapeDraw, _landscapeButtons);
            InitializeDrawMode(_portraitDraw, _portraitButtons);
            WombatPromoLib.PromosUpdated += promo => _promosChanged = true;
            UpdateLayout();
        }

        public virtual void InitializePromo()
        {
        }

        public virtual void UpdatePromo(GameTime gameTime)
        {
        }

        public virtual void PreDrawPromo(bool areAdImagesShown, GameTime gameTime)
        {
        }

        public virtual void PostDrawPromo(bool areAdImagesShown, GameTime gameTime)
        {
        }

        public SelectionState GetSelectionState()
        {
            return new SelectionState { numItems = _promos.Count, currentSelectedIndex = _currentIndex };
        }

        /// <summary>
        /// Opening starts on the promo the grid button shows, or on the first.
        /// </summary>
        protected sealed override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);
            if (Visible)
            {
                _promos = WombatPromoLib.GetReadyPromoResults();
                // IndexOf gives -1 when no grid promo was chosen or it is no longer ready, and
                // Math.Max turns that into page 0. Each opening logs a view.
                ShowPage(Math.Max(0, _promos.IndexOf(_gridPromo)));
            }
        }

        public override void ButtonSelected(int button)
        {
            if (button == LEFT_BUTTON)
            {
                ShowPage(_currentIndex - 1);
            }
            else if (button == RIGHT_BUTTON)
            {
                ShowPage(_currentIndex + 1);
            }
            else if (button == CLOSE_BUTTON)
            {
                ChildPopOut();
            }
        }

        protected override GameButtonState GetButtonState(int button)
        {
            // Arrows hide when there are fewer than two promos. With _hideArrowsAtEnds, left also
            // hides on page 0 and right on the last page: with 3 promos on page 2, right is
            // hidden.
            bool hidden = (button == LEFT_BUTTON || button == RIGHT_BUTTON) && (_promos.Count < 2 ||
                (_hideArrowsAtEnds && _currentIndex == (button == LEFT_BUTTON ? 0 : _promos.Count - 1)));
            return hidden ? GameButtonState.NonClickableInvisible : GameButtonState.ClickableNormal;
        }

        /// <summary>
        /// Moves to a page (wrapping round unless the arrows hide at the ends) and logs its view.
        /// </summary>
        void ShowPage(int index)
        {
            // With no promos the index is reset and no view is logged; CurrentPromo then returns
            // null.
            if (_promos.Count == 0)
            {
                _currentIndex = 0;
                return;
            }
            // Clamping stops at the ends; otherwise the index wraps. With 3 promos, -1 gives (-1 %
            // 3 + 3) % 3 = 2, and 3 gives 0. A view is logged on every call, even when clamping
            // leaves the page unchanged.
            _currentIndex = _hideArrowsAtEnds ? MathHelper.Clamp(index, 0, _promos.Count - 1) : (index % _promos.Count + _promos.Count) % _promos.Count;
            WombatPromoLib.LogPromoView(_promos[_currentIndex]);
        }

        PromoResult CurrentPromo
        {
            // Guards against an index left beyond the list.
            get { return _currentIndex < _promos.Count ? _promos[_currentIndex] : null; }
        }

        void UpdateLayout()
        {
            bool landscape = DrawMode == _landscapeDraw;
            _imageMode = landscape ? ImageMode.Landscape : ImageMode.Portrait;
            // The dialog's centre, in the current draw mode's coordinates.
            _dialogBackgroundTexturePosition = new Vector2(DrawMode.Width, DrawMode.Height) * 0.5f;
            _crossPromoImageWidthInPixels = landscape ? _imageWidthLandscape : _imageWidthPortrait;
            _dialogBackgroundTextureCurrent = landscape ? _backgroundLandscape : _backgroundPortrait;
        }

        Texture2D GetTexture(PromoResult promo, byte[] bytes)
        {
            if (promo == null || bytes == null)
            {
                return null;
            }
            if (!_textures.TryGetValue(bytes, out Texture2D texture))
            {
                try
                {
                    // If decoding throws, the promo is invalidated and null is cached, so
                    // CurrentImage returns null and Draw shows the loading text.
                    texture = Texture2D.FromStream(game.GraphicsDevice, new MemoryStream(bytes));
                }
                catch (Exception)
                {
                    WombatPromoLib.InvalidatePromo(promo);
                }
                _textures[bytes] = texture;
            }
            return texture;
        }

        Texture2D CurrentImage
        {
            get
            {
                PromoResult promo = CurrentPromo;
                return GetTexture(promo, promo == null ? null : _imageMode == ImageMode.Landscape ? promo.landscapeImageBytes : promo.portraitImageBytes);
            }
        }

        Rectangle ImageBounds(Texture2D image)
        {
            // Scales the image to the orientation's width and centres it on the dialog centre plus
            // the offset. A 500x250 image at width 1000 scales by 2 to 1000x500.
            float scale = _crossPromoImageWidthInPixels / image.Width;
            Vector2 size = new Vector2(image.Width, image.Height) * scale;
            Vector2 topLeft = _dialogBackgroundTexturePosition + (_imageMode == ImageMode.Landscape ? _imageOffsetLandscape : _imageOffsetPortrait) - size * 0.5f;
            return new Rectangle((int)topLeft.X, (int)topLeft.Y, (int)size.X, (int)size.Y);
        }

        /// <summary>
        /// The install button's place in the dialog: the button data's rect ([x, y, w, h] in image
        /// pixels) mapped onto the drawn image, or a centred default.
        /// </summary>
        Rectangle InstallButtonBounds(Texture2D image, JsonValue buttonData)
        {
            Rectangle bounds = ImageBounds(image);
            // Converts image pixels to drawn pixels. A 500-wide image drawn 1000 wide gives scale
            // 2, so rect [100, 50, 200, 40] becomes a 400x80 button at bounds.X+200, bounds.Y+100.
            float scale = (float)bounds.Width / image.Width;
            if (buttonData != null && buttonData.ContainsKey("rect"))
            {
                JsonValue rect = buttonData["rect"];
                return new Rectangle((int)(bounds.X + (float)rect[0] * scale), (int)(bounds.Y + (float)rect[1] * scale),
                    (int)((float)rect[2] * scale), (int)((float)rect[3] * scale));
            }
            else
            {
                // The share is a half-size: 0.2 of a 1000x500 image gives a 400x200 button centred
                // on the image.
                int halfWidth = (int)(bounds.Width * _defaultInstallButtonShare);
                int halfHeight = (int)(bounds.Height * _defaultInstallButtonShare);
                return new Rectangle(bounds.Center.X - halfWidth, bounds.Center.Y - halfHeight, 2 * halfWidth, 2 * halfHeight);
            }
        }

        JsonValue CurrentButtonData
        {
            // Dereferences CurrentPromo unchecked. Callers read it only when CurrentImage is
            // non-null, and that implies a current promo.
            get { return _imageMode == ImageMode.Landscape ? CurrentPromo.landscapeButtonData : CurrentPromo.portraitButtonData; }
        }

        static string ReadString(JsonValue data, string key, string fallback)
        {
            // A null data object or a missing key both give the fallback.
            return data != null && data.ContainsKey(key) ? (string)data[key] : fallback;
        }

        static Color ReadColor(JsonValue data, string key, Color fallback)
        {
            string text = ReadString(data, key, null);
            if (text == null)
            {
                return fallback;
            }
            try
            {
                // Accepts the strings Android's Color.ParseColor accepts, such as #RRGGBB or
                // #AARRGGBB. Anything it rejects throws and falls back.
                Android.Graphics.Color color = Android.Graphics.Color.ParseColor(text);
                return new Color(color.R, color.G, color.B, color.A);
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        Rectangle HomepageBounds
        {
            get
            {
                bool landscape = _imageMode == ImageMode.Landscape;
                float height = landscape ? _homepageTextHeightLandscape : _homepageTextHeightPortrait;
                Texture2D background = AssetHelper.GetTexture(_dialogBackgroundTextureCurrent);
                // Top-left corner of the background drawn at _backgroundScale and centred on the
                // dialog. If the background texture is not available, the corner is the centre
                // itself.
                Vector2 corner = _dialogBackgroundTexturePosition - (background == null ? Vector2.Zero : new Vector2(background.Width, background.Height) * _backgroundScale * 0.5f);
                Vector2 centre = corner + (landscape ? _homepagePositionLandscape : _homepagePositionPortrait);
                BMFont font = AssetHelper.GetBMFont(_font);
                // Scales the font's measured width to the wanted height. Measuring 300 at line
                // height 60 with height 30 gives 150. Height 0, or no font, gives an empty
                // rectangle that no touch hits.
                float width = font == null || height <= 0 ? 0 : font.MeasureWidth(_homepageText) * height / font.LineHeight;
                return new Rectangle((int)(centre.X - width / 2), (int)(centre.Y - height / 2), (int)width, (int)height);
            }
        }

        public sealed override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Layout is refreshed every frame because the draw mode can change between frames.
            UpdateLayout();

            if (_promosChanged)
            {
                // The flag is cleared first, so a notification arriving during this update is
                // handled next frame. The page stays on the same promo if it is still ready,
                // otherwise page 0, and a view is logged again.
                _promosChanged = false;
                PromoResult current = CurrentPromo;
                _promos = WombatPromoLib.GetReadyPromoResults();
                ShowPage(Math.Max(0, _promos.IndexOf(current)));
            }

            // Taps are ignored while disabled, while a child component is open or during a
            // transition.
            if (Enabled && ActiveChild == null && !IsTransitioning)
            {
                foreach (TouchLocation touch in GetTrueTouchState())
                {
                    // Only releases count, and touches over any draw-mode button are skipped, so
                    // the arrows and close button win over the install button and the homepage
                    // link.
                    if (touch.State == TouchLocationState.Released && !Array.Exists(DrawMode.Buttons, b => b.Contains(touch.Position)))
                    {
                        Texture2D image = CurrentImage;
                        // The install button is tested first; the homepage link only gets touches
                        // that miss it.
                        if (image != null && InstallButtonBounds(image, CurrentButtonData).Contains(touch.Position))
                        {
                            WombatPromoLib.DoPromoClick(CurrentPromo);
                        }
                        else if (HomepageBounds.Contains(touch.Position))
                        {
                            WombatPromoLib.RedirectToLorvivioHomepage();
                        }
                    }
                }
            }

            UpdatePromo(gameTime);
        }

        public sealed override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            // Layout is recomputed again here so drawing matches the current draw mode even
            // without a preceding Update.
            UpdateLayout();

            Texture2D image = CurrentImage;
            bool areAdImagesShown = image != null;
            // Subclasses learn whether a promo image is shown, so they can draw their frame before
            // or after it.
            PreDrawPromo(areAdImagesShown, gameTime);
            if (areAdImagesShown)
            {
                batch.Draw(image, ImageBounds(image), Color.White);
            }
            PostDrawPromo(areAdImagesShown, gameTime);

            BMFont font = AssetHelper.GetBMFont(_font);
            if (areAdImagesShown)
            {
                DrawInstallButton(image, font);
            }
            else
            {
                // While no image is ready, the loading text is centred in a box as wide as the
                // image area and _loadingTextHeight tall.
                batch.DrawWrappedString(_loadingText, DrawHelper.CenterRect((int)_dialogBackgroundTexturePosition.X, (int)_dialogBackgroundTexturePosition.Y,
                    (int)_crossPromoImageWidthInPixels, _loadingTextHeight), FontMode.Center, VerticalAlign.Center, _loadingColor, false, font);
            }

            Rectangle homepage = HomepageBounds;
            // A text height of 0 for this orientation hides the link.
            if (homepage.Height > 0)
            {
                batch.DrawWrappedString(_homepageText, homepage, FontMode.Center, VerticalAlign.Center, _homepageColor, false, font);
                // A 2-pixel underline, _homepageUnderlineOffset below the text's bottom.
                game.Util.DrawRectangle(batch, new Rectangle(homepage.X, homepage.Bottom + _homepageUnderlineOffset, homepage.Width, 2), _homepageUnderlineColor);
            }

            // Buttons are drawn last, on top of the image and the texts.
            DrawAllButtons();
        }

        /// <summary>
        /// The button texture stretched over the button's place, its upper half in the data's first
        /// colour and its lower half in the second, with the data's text.
        /// </summary>
        void DrawInstallButton(Texture2D image, BMFont font)
        {
            JsonValue data = CurrentButtonData;
            Rectangle bounds = InstallButtonBounds(image, data);
            Texture2D texture = AssetHelper.GetTexture(_adButtonTexture);
            if (texture != null)
            {
                // The texture's top and bottom halves are tinted separately. With an odd height
                // the lower half gets the extra pixel: 41 splits into 20 and 21.
                int half = bounds.Height / 2;
                batch.Draw(texture, new Rectangle(bounds.X, bounds.Y, bounds.Width, half),
                    new Rectangle(0, 0, texture.Width, texture.Height / 2), ReadColor(data, "buttonColor1", Color.DarkGray));
                batch.Draw(texture, new Rectangle(bounds.X, bounds.Y + half, bounds.Width, bounds.Height - half),
                    new Rectangle(0, texture.Height / 2, texture.Width, texture.Height - texture.Height / 2), ReadColor(data, "buttonColor2", Color.LightGray));
            }
            // The text box is the button scaled by _installTextScale: 0.8 of 400x80 is 320x64,
            // centred on the button.
            batch.DrawWrappedString(ReadString(data, "text", DEFAULT_INSTALL_TEXT),
                DrawHelper.CenterRect(bounds.Center.X, bounds.Center.Y, (int)(bounds.Width * _installTextScale), (int)(bounds.Height * _installTextScale)),
                FontMode.Center, VerticalAlign.Center, ReadColor(data, "textColor", Color.White), false, font);
        }

        /// <summary>
        /// Draws over the button that opens this dialog the grid image of the promo it opens on (the
        /// top promo, chosen once it is ready), with a pulsing glow.
        /// </summary>
        public void DrawGridButton(GameButton button, string glowTexture, GameTime gameTime)
        {
            // The grid promo is picked only once cross-promos are on and the session is ready, and
            // after that it stays fixed even when the promo list changes.
            if (_gridPromo == null && WombatLib.LoadCrossPromoAds && WombatLib.IsSessionReady)
            {
                _gridPromo = WombatPromoLib.GetTopPromoResult();
            }
            Texture2D grid = GetTexture(_gridPromo, _gridPromo?.gridImageBytes);
            Texture2D frame = AssetHelper.GetTexture(button.ButtonTex);
            if (grid != null && frame != null)
            {
                // The grid image is stretched to the button frame's texture size times the
                // button's scale, centred on the button.
                Vector2 size = new Vector2(frame.Width, frame.Height) * button.Scale;
                batch.Draw(grid, new Rectangle((int)(button.Center.X - size.X / 2), (int)(button.Center.Y - size.Y / 2), (int)size.X, (int)size.Y), Color.White);
            }
            // Glow runs from 0 to 1 with period GRID_GLOW_SECONDS: at 0.375 s the sine is 1 (full
            // glow), at 1.125 s it is 0. The glow is drawn even when there is no grid image.
            float glow = 0.5f + 0.5f * (float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * MathHelper.TwoPi / GRID_GLOW_SECONDS);
            batch.DrawAssetCentered(AssetHelper.GetTexture(glowTexture), button.Center, Color.White * glow, button.Scale);
        }

        /// <summary>
        /// Centre of a texture, for example (32, 16) for 64x32.
        /// </summary>
        public static Vector2 GetOrigin(Texture2D tex)
        {
            return new Vector2(tex.Width, tex.Height) * 0.5f;
        }
    }
}
