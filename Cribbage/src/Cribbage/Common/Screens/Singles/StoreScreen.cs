/*
 * Runs the customization store in two layouts, landscape and portrait, each with its own array of
 * fourteen buttons addressed by the index constants. The current category, Type, decides which
 * settings array (Owned), which selected index (Selected) and which price the button states, the
 * drawing and SelectItem use. A tab changes only Type. An item press either opens the coin
 * purchase dialog or, after paying for a locked item, records the selection, saves the settings
 * and refreshes the theme and background.
 */
using System;
using System.Collections.Generic;
using Cribbage.Common.Properties;
using Cribbage.Common.Screens.Dialogs;
using Draronor;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cribbage.Common.Screens.Singles
{
    /// <summary>
    /// The customization store: nine card backs, backgrounds and boards, one category (ShowType) at a
    /// time. A locked one is bought with coins when there are enough (else the coin store opens) and
    /// is then selected; an owned one is selected. The game's theme shows the selection.
    /// </summary>
    public class StoreScreen : DraronorGameComponent
    {
        /// <summary>
        /// Button indices: 0 is close, 1 to 3 are the tabs, 4 is the coins button and 5 to 13 are
        /// the nine items; item 7, for example, is button 12.
        /// </summary>
        public const int CLOSE_BUTTON = 0;
        public const int FIRST_TAB = 1;
        public const int COINS_BUTTON = 4;
        public const int FIRST_ITEM = 5;
        public const int ITEM_COUNT = 9;

        // By ShowType: CARD, BACKGROUND, BOARD.
        static readonly string[] PREVIEWS = { "customization/backcard", "customization/background", "customization/board" };
        /// <summary>
        /// These are the textures the reward dialog shows after a buy, named with the item index
        /// appended, such as customization/buybackground3.
        /// </summary>
        static readonly string[] PURCHASED = { "customization/buycardback", "customization/buybackground", "customization/buyboard" };
        static readonly string[] TAB_CAPTIONS = { "Customize/CardBacks", "Customize/Backgrounds", "Customize/Boards" };
        /// <summary>
        /// All nine items of a category cost the same; a background, for example, costs
        /// BACKGROUND_PRICE, which is 750 coins.
        /// </summary>
        static readonly int[] PRICES = { StoreProperties.CARD_BACK_PRICE, StoreProperties.BACKGROUND_PRICE, StoreProperties.BOARD_PRICE };

        const string FONT = "fonts/aller60menu";

        readonly DrawMode landscapeDrawMode = new DrawMode(1600, 960);
        readonly DrawMode portraitDrawMode = new DrawMode(960, 1600);

        PurchaseDialog purchaseDialog;
        RewardDialog rewardDialog;

        public StoreScreen(DraronorGame game)
            : base(game)
        {
        }

        public ShowType Type { get; private set; }

        public override void Initialize()
        {
            base.Initialize();

            // Landscape puts five items in a row: item 7 is in column 2, row 1, so its cell centre
            // is (240 + 2·280, 370 + 350) = (800, 720) and its button sits at (800, 855).
            InitializeDrawMode(landscapeDrawMode, CreateButtons(new Vector2(1530, 70), new Vector2(520, 95), 280,
                new Vector2(330, 70), new Vector2(240, 370), new Vector2(280, 350), 5));
            // Portrait puts three items in a row, giving a 3 by 3 grid for the nine items.
            InitializeDrawMode(portraitDrawMode, CreateButtons(new Vector2(900, 50), new Vector2(200, 130), 280,
                new Vector2(330, 50), new Vector2(180, 420), new Vector2(300, 420), 3));

            var assets = new List<string> { "customization/overlay", "customization/check", "customization/selection", "customization/cardselection",
                "customization/buybutton", "customization/select", "customization/plusbutton", "gamemodel/coin" };
            // Adds the preview and purchased textures of every item: 8 fixed names plus 9 × 6
            // indexed ones, 62 names in all, such as customization/backcard0.
            for (int i = 0; i < ITEM_COUNT; i++)
            {
                foreach (var name in PREVIEWS)
                    assets.Add(name + i);
                foreach (var name in PURCHASED)
                    assets.Add(name + i);
            }
            RegisterDemandAssets(assets.ToArray());

            RegisterChild(purchaseDialog = new PurchaseDialog(game));
            RegisterChild(rewardDialog = new RewardDialog(game));
            rewardDialog.Type = RewardDialog.ShowType.STORE;
        }

        /// <summary>
        /// Close, the three tabs from tab, the coins button by the coin count, and the items in rows
        /// of perRow from first.
        /// </summary>
        GameButton[] CreateButtons(Vector2 close, Vector2 tab, float tabStep, Vector2 coins, Vector2 first, Vector2 step, int perRow)
        {
            var buttons = new GameButton[FIRST_ITEM + ITEM_COUNT];
            buttons[CLOSE_BUTTON] = new GameButton(close, "closebutton");
            for (int i = 0; i < TAB_CAPTIONS.Length; i++)
            {
                buttons[FIRST_TAB + i] = new GameButton(tab + new Vector2(tabStep * i, 0), "customization/tab" + (i + 1), game.GetResourceString(TAB_CAPTIONS[i]), FONT);
            }
            buttons[COINS_BUTTON] = new GameButton(coins, "customization/plusbutton");
            for (int i = 0; i < ITEM_COUNT; i++)
            {
                var center = first + new Vector2(step.X * (i % perRow), step.Y * (i / perRow));
                // The button sits 135 below the cell centre, and Draw puts the preview 175 above
                // the button, so the preview ends up 40 above the cell centre.
                buttons[FIRST_ITEM + i] = new GameButton(center + new Vector2(0, 135), "customization/buybutton", null, FONT);
            }
            return buttons;
        }

        /// <summary>
        /// Opens the store on a category.
        /// </summary>
        public void Show(ShowType type)
        {
            // Type is set before the fade-in so that the first frame already shows this category.
            Type = type;
            ChildFadeIn();
        }

        /// <summary>
        /// SelectItem marks a bought item by writing into the array this returns, and then saves
        /// the settings.
        /// </summary>
        bool[] Owned
        {
            get
            {
                var settings = AppSettingsManager.AppSettings;
                return Type == ShowType.CARD ? settings.AvailbleCardThemes
                    : Type == ShowType.BACKGROUND ? settings.AvailbleBackgroundThemes : settings.AvailbleBoardThemes;
            }
        }

        int Selected
        {
            get
            {
                var settings = AppSettingsManager.AppSettings;
                return Type == ShowType.CARD ? settings.SelectedBackCardIndex
                    : Type == ShowType.BACKGROUND ? settings.BackgroundStyleIndex : settings.BoardThemeIndex;
            }
            set
            {
                var settings = AppSettingsManager.AppSettings;
                if (Type == ShowType.CARD)
                    settings.SelectedBackCardIndex = value;
                else if (Type == ShowType.BACKGROUND)
                    settings.BackgroundStyleIndex = value;
                else
                    settings.BoardThemeIndex = value;
            }
        }

        int Price
        {
            get { return PRICES[(int)Type]; }
        }

        protected override GameButtonState GetButtonState(int button)
        {
            // Tabs are buttons 1 to 3; the tab of the current category is highlighted and cannot
            // be pressed, so with BACKGROUND (1) button 2 is disabled.
            if (button >= FIRST_TAB && button < COINS_BUTTON)
                return button - FIRST_TAB == (int)Type ? GameButtonState.NonClickableHighlighted : GameButtonState.ClickableNormal;
            if (button >= FIRST_ITEM)
            {
                int item = button - FIRST_ITEM;
                // The selected item's button is hidden, and DrawItem draws the check mark at the
                // same centre instead.
                if (item == Selected)
                    return GameButtonState.NonClickableInvisible;
                // The button is grey but still clickable: with 400 coins and a price of 750, the
                // press reaches SelectItem, which opens the coin purchase dialog.
                if (!Owned[item] && AppSettingsManager.AppSettings.Currency < Price)
                    return GameButtonState.ClickableGrey;
            }
            return GameButtonState.ClickableNormal;
        }

        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);

            if (button == CLOSE_BUTTON)
            {
                OnBackButton();
            }
            else if (button < COINS_BUTTON)
            {
                // Only Type changes here; Owned, Selected and Price follow it at the next state
                // query and the next draw.
                Type = (ShowType)(button - FIRST_TAB);
            }
            else if (button == COINS_BUTTON)
            {
                purchaseDialog.ChildFadeIn();
            }
            else
            {
                SelectItem(button - FIRST_ITEM);
            }
        }

        /// <summary>
        /// Selects an owned item; buys a locked one when the coins are enough, else opens the coin
        /// store.
        /// </summary>
        void SelectItem(int item)
        {
            if (!Owned[item])
            {
                if (AppSettingsManager.AppSettings.Currency < Price)
                {
                    purchaseDialog.ChildFadeIn();
                    return;
                }
                // Coins and ownership change here and are saved together with the selection below.
                AppSettingsManager.AppSettings.Currency -= Price;
                Owned[item] = true;
                rewardDialog.Texture = AssetHelper.GetTexture(PURCHASED[(int)Type] + item);
                rewardDialog.ChildFadeIn();
            }
            Selected = item;
            GameServicesHelper.Instance.SaveSettings();
            // The theme is refreshed after the settings change so that it picks up the new
            // selection, and the background is then reset from the theme.
            CribbageGame.CurrentTheme.Refresh(game.IsLandscape);
            CribbageGame.SetBackground(CribbageGame.CurrentTheme.CurrentBackground);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // DrawMode is the layout currently in use; comparing it by reference tells which of
            // the two it is.
            bool landscape = DrawMode == landscapeDrawMode;
            batch.DrawWholeGameScreenRectangle(game, DrawMode, Color.Black * 0.85f);
            batch.Draw(AssetHelper.GetTexture("customization/overlay"),
                landscape ? new Rectangle(50, 150, 1500, 760) : new Rectangle(30, 200, 900, 1360), Color.White);

            // The coin icon is drawn 230 left of the plus button, and the count is drawn in a 170
            // by 50 box centred 110 left of it.
            var coinsCenter = DrawMode.Buttons[COINS_BUTTON].Center;
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/coin"), coinsCenter - new Vector2(230, 0), Color.White);
            batch.DrawWrappedString(AppSettingsManager.AppSettings.Currency.ToString(), DrawHelper.CenterRect(coinsCenter - new Vector2(110, 0), 170, 50),
                FONT, false, FontMode.Center, Color.White);

            for (int i = 0; i < ITEM_COUNT; i++)
            {
                var button = DrawMode.Buttons[FIRST_ITEM + i];
                var owned = Owned[i];
                // The texture and caption are reset from ownership every frame, so a bought item
                // shows Select on the next frame.
                button.ButtonTex = owned ? "customization/select" : "customization/buybutton";
                button.Caption = owned ? game.GetResourceString("Customize/Select") : Price.ToString();
                DrawItem(i, button.Center - new Vector2(0, 175), owned);
            }

            DrawAllButtons();
        }

        /// <summary>
        /// The item's preview fitted into its cell above its button: grey while locked, framed and
        /// checked while selected.
        /// </summary>
        void DrawItem(int item, Vector2 center, bool owned)
        {
            var preview = AssetHelper.GetTexture(PREVIEWS[(int)Type] + item);
            // When the preview texture is missing, the item is skipped, including its frame and
            // check mark.
            if (preview == null)
                return;
            // Shrinks the preview to fit a 250 by 220 cell without enlarging it: a 500 by 300
            // preview gives min(1, 0.5, 0.73) = 0.5 and is drawn 250 by 150.
            float scale = Math.Min(1f, Math.Min(250f / preview.Width, 220f / preview.Height));
            var rect = DrawHelper.CenterRect(center, (int)(preview.Width * scale), (int)(preview.Height * scale));
            if (item == Selected)
            {
                var frame = Type == ShowType.BACKGROUND ? "customization/selection" : "customization/cardselection";
                var frameRect = rect;
                // The frame extends 12 pixels beyond the preview on every side; the preview is
                // drawn after it, on top.
                frameRect.Inflate(12, 12);
                batch.Draw(AssetHelper.GetTexture(frame), frameRect, Color.White);
                batch.DrawAssetCentered(AssetHelper.GetTexture("customization/check"), center + new Vector2(0, 175), Color.White);
            }
            batch.Draw(preview, rect, owned ? Color.White : Color.Gray);
        }
    }
}
