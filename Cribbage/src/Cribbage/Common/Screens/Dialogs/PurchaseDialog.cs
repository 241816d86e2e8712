/*
 * Presents a store of seven product tiles, laid out for either a 1600 by 960 landscape or a 960 by
 * 1600 portrait screen, and starts a purchase when a tile is chosen. productButtonMap ties button
 * indexes 1 to 7 to product objects, four coin packs and then three in-house rewards, and both
 * ButtonSelected and DrawButtonsContent walk it. Choosing a product installs a completion callback
 * that shows the child RewardDialog, records analytics and saves settings, and only then starts
 * the purchase. A deferred reward is counted down in Update, and UpdateLayout picks the background
 * whenever the dialog is shown or resized.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Globalization;
using Cribbage.Common.Properties;
using Cribbage.Common.Screens.Popups;
using Cribbage.Common.Screens.Singles;
using Cribbage.Common.Util;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Draronor;
using Draronor.Billing;
using Draronor.Core;

#endregion

namespace Cribbage.Common.Screens.Dialogs
{
    public class PurchaseDialog : DraronorGameComponent
    {
        /// <summary>
        /// Button indexes follow the order of each GameButton array given to InitializeDrawMode:
        /// the close button first, then the seven product frames.
        /// </summary>
        public const int BACK_BUTTON = 0;
        public const int PRODUCT_1 = 1;
        public const int PRODUCT_2 = 2;
        public const int PRODUCT_3 = 3;
        public const int PRODUCT_4 = 4;
        public const int PRODUCT_5 = 5;
        public const int PRODUCT_6 = 6;
        public const int PRODUCT_7 = 7;

        private DrawMode landscapeDrawMode = new DrawMode(1600, 960);
        private DrawMode portraitDrawMode = new DrawMode(960, 1600);

        /// <summary>
        /// Scale applied in portrait to the product frames and to the icons and coins drawn on
        /// them.
        /// </summary>
        private float portraitScale = 0.8f;

        // Temp variables
        private Vector2 backgroundPosition;
        /// <summary>
        /// Set by UpdateLayout and read by Draw, so it stays null until the dialog has been shown
        /// or resized once.
        /// </summary>
        private string backgroundTexture;

        private Rectangle productNameRectangle;

        private Rectangle productDescriptionRectangle;

        /// <summary>
        /// Filled in Initialize with keys PRODUCT_1 to PRODUCT_7; the same product objects are
        /// reused for every purchase.
        /// </summary>
        private Dictionary<int, CribbageProduct> productButtonMap;

        // Child components
        private MessageDialog messageDialog;

        
        /// <summary>
        /// One reward popup reused for every purchase; Initialize fixes its type to COINS.
        /// </summary>
        private RewardDialog rewardDialog;

        // Fade in / Fade out delay
        private float delayDialogShow;
        /// <summary>
        /// Seconds counted toward delayDialogShow, which holds the pending delay, with 0 meaning no
        /// reward is waiting; ShowRewardDialog sets both and Update clears both once the reward is
        /// shown.
        /// </summary>
        private float delayTimer;

        public PurchaseDialog(DraronorGame game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            InitializeDrawMode(landscapeDrawMode, new GameButton[]
            {
                 new GameButton(new Vector2(1317, 110), "closebutton"),
                 
                 new GameButton(new Vector2(393, 360), "purchase/purchaseframe"),
                 new GameButton(new Vector2(663, 360), "purchase/purchaseframe"),
                 new GameButton(new Vector2(932, 360), "purchase/purchaseframe"),
                 new GameButton(new Vector2(1202, 360), "purchase/purchaseframe"),
                 new GameButton(new Vector2(533, 692), "purchase/purchaseframe"),
                 new GameButton(new Vector2(802, 692), "purchase/purchaseframe"),
                 new GameButton(new Vector2(1072, 692), "purchase/purchaseframe"),
                 
            });

            // Portrait lists the buttons in the same order as landscape, so the product indexes
            // stay valid whichever DrawMode is active.
            InitializeDrawMode(portraitDrawMode, new GameButton[]
            {
                 new GameButton(new Vector2(880, 432), "closebutton"),
                 
                 new GameButton(new Vector2(156,  695), "purchase/purchaseframe", null, scale: portraitScale),
                 new GameButton(new Vector2(371,  695), "purchase/purchaseframe", null, scale: portraitScale),
                 new GameButton(new Vector2(586 , 695), "purchase/purchaseframe", null, scale: portraitScale),
                 new GameButton(new Vector2(801, 695),  "purchase/purchaseframe", null, scale: portraitScale),
                 new GameButton(new Vector2(259, 990),  "purchase/purchaseframe", null, scale: portraitScale),
                 new GameButton(new Vector2(473, 990),  "purchase/purchaseframe", null, scale: portraitScale),
                 new GameButton(new Vector2(688,  990), "purchase/purchaseframe", null, scale: portraitScale),
                 
            });


            productButtonMap = new Dictionary<int, CribbageProduct>();

            productButtonMap[PRODUCT_1] = StoreProducts.SmallAmount;
            productButtonMap[PRODUCT_2] = StoreProducts.MediumAmount;
            productButtonMap[PRODUCT_3] = StoreProducts.BigAmount;
            productButtonMap[PRODUCT_4] = StoreProducts.HugeAmount;
            productButtonMap[PRODUCT_5] = InHouseProducts.Like;
            productButtonMap[PRODUCT_6] = InHouseProducts.Subscribe;
            productButtonMap[PRODUCT_7] = InHouseProducts.PurchaseDialogVideo;

            RegisterDemandAssets(
                "purchase/bigamount",
                "purchase/coint",
                "purchase/facebook",
                "purchase/hugeamount",
                "purchase/landscapedialog",
                "purchase/mediumamount",
                "purchase/portraitdialog",
                "purchase/purchaseframe",
                "purchase/smallamount",
                "purchase/video",
                "purchase/newsletter"
            );

            // Both dialogs are registered as children; rewardDialog is shown with ChildFadeIn
            // after a purchase completes.
            RegisterChild(messageDialog = new MessageDialog(game));
            RegisterChild(rewardDialog = new RewardDialog(game));
            rewardDialog.Type = RewardDialog.ShowType.COINS;
        }


        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            if (Visible)
            {
                // Reopening clears any reward still waiting on a delay, so a delay left over from
                // an earlier visit does not fire.
                delayDialogShow = 0f;
                delayTimer = 0f;

                // Chooses the background for the current DrawMode before the first Draw.
                UpdateLayout();

                // Billing is initialized only once it reports ready and not yet initialized, so
                // opening the store again does not repeat it.
                if (PurchaseManager.Instance.Ready && !PurchaseManager.Instance.Initialized)
                {
                   PurchaseManager.Instance.Initialize();
                }

                // Hands the Subscribe product this dialog's child MessageDialog each time the
                // store is shown.
                InHouseProducts.Subscribe.MessageDialog = messageDialog;

            }

            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        public override void OnResize()
        {
            base.OnResize();
            UpdateLayout();
        }

        protected override GameButtonState GetButtonState(int button)
        {
            // The two one-time in-house rewards are greyed out once their setting is recorded;
            // every other button, close included, stays clickable, and the base state is not
            // consulted.
            if (button == PRODUCT_5 && AppSettingsManager.AppSettings.ReviewedFacebookAlready)
            {
                return GameButtonState.NonClickableGrey;
            }

            if (button == PRODUCT_6 && AppSettingsManager.AppSettings.SubscribeNewsletterAlready)
            {
                return GameButtonState.NonClickableGrey;
            }

            return GameButtonState.ClickableNormal;
        }

        public override void ButtonSelected(int button)
        {
            // The base ButtonSelected is not called here; back and close both go through
            // OnBackButton.
            if (button == BACK_BUTTON)
            {
                OnBackButton();
                return;
            }

            if (productButtonMap.ContainsKey(button))
            {
                // PRODUCT_5 shows its reward after a 1.5 second delay, and every other product
                // shows it at once.
                if (button == PRODUCT_5)
                {
                    // The callback replaces any earlier one on the shared product object and reads
                    // the map again when it runs, so it reports the product's Amount and Name as
                    // they are at completion.
                    productButtonMap[button].PurchaseComplete = () =>
                    {
                        ShowRewardDialog(productButtonMap[button].Amount, 1.5F);
                        DraronorAnalytics.Instance.IAP.OnIAPConsumed(productButtonMap[button].Name);
                        GameServicesHelper.Instance.SaveSettings();
                    };

                }
                else
                {
                    productButtonMap[button].PurchaseComplete = () =>
                    {
                        ShowRewardDialog(productButtonMap[button].Amount);
                        DraronorAnalytics.Instance.IAP.OnIAPConsumed(productButtonMap[button].Name);
                        GameServicesHelper.Instance.SaveSettings();
                    };
                }

                // The callback is installed before Purchase is called, so a purchase that
                // completes right away still finds it.
                productButtonMap[button].Purchase();
            }




        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Counts only while a delay is pending; for a 1.5 second delay the reward fades in on
            // the first frame where the total exceeds 1.5, and both values then return to 0 so it
            // fires once.
            if (delayDialogShow > 0F)
            {
                delayTimer += (float) gameTime.ElapsedGameTime.TotalSeconds;

                if (delayTimer > delayDialogShow)
                {
                    rewardDialog.ChildFadeIn();
                    delayDialogShow = 0F;
                    delayTimer = 0F;
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // The background is drawn first so the title, frames and product content appear over
            // it.
            batch.DrawAssetCentered(AssetHelper.GetTexture(backgroundTexture), backgroundPosition, Color.White);

            // The title is centered at x 800 in landscape and x 480 in portrait, the horizontal
            // middle of each layout.
            if (DrawMode == landscapeDrawMode)
            {
                DrawHelper.DrawWrappedString(batch, game.GetResourceString("StoreDialog/Title"),
                 DrawHelper.CenterRect(800, 130, 500, 78),
                 "fonts/fradm60stroke",
                 false,
                 FontMode.Center);
            }
            else
            {
                DrawHelper.DrawWrappedString(batch, game.GetResourceString("StoreDialog/Title"),
            DrawHelper.CenterRect(480, 460, 500, 78),
            "fonts/fradm60stroke",
            false,
            FontMode.Center);

                
            }

            DrawAllButtons();

            // Icons, coins and texts come after DrawAllButtons so they sit on top of the frames.
            DrawButtonsContent();


        }

        private void DrawButtonsContent()
        {
            List<WrappedTextCall> priceCalls = new List<WrappedTextCall>();
            List<WrappedTextCall> amountCalls = new List<WrappedTextCall>();

            foreach (var button in productButtonMap.Keys)
            {
                var product = productButtonMap[button];
                // Indexes the active DrawMode's buttons by the same key, which works because both
                // layouts list the frames in product order.
                var tile = DrawMode.Buttons[button];

                var iconOffset = new Vector2(0,-10);
                var productIcon = AssetHelper.GetTexture(product.Icon);
                var coin = AssetHelper.GetTexture("purchase/coint");

                // Landscape offsets from the tile center: the icon sits 10 up, the price box (162
                // by 65) 110 down, and the coin and amount 120 up, at 75 left and 30 right.
                var priceOffset = new Vector2(0, 110);
                var priceRect = DrawHelper.CenterRect(tile.Center + priceOffset, 162, 65);

                var amountOffset = new Vector2(30, -120);
                var coinOffset = new Vector2(-75, -120);
                float scale = 1F;

                if (DrawMode == portraitDrawMode)
                {
                    scale = portraitScale;
                    iconOffset = new Vector2(0, -10);

                    productIcon = AssetHelper.GetTexture(product.Icon);
                    coin = AssetHelper.GetTexture("purchase/coint");

                    priceOffset = new Vector2(0, 85);
                    priceRect = DrawHelper.CenterRect(tile.Center + priceOffset, 152, 55);

                    amountOffset = new Vector2(20, -97);
                    coinOffset = new Vector2(-60, -95);

                    // In portrait, the in-house tiles from PRODUCT_5 onward shift the coin and
                    // amount 25 further right than the coin packs.
                    if (button >= PRODUCT_5)
                    {
                        amountOffset = new Vector2(45, -97);
                        coinOffset = new Vector2(-35, -95);
                    }

                }

                var color = Color.White;

                // A product that cannot be purchased has its icon, coin and texts drawn grey; the
                // frame itself takes its look from GetButtonState.
                if (!product.CanPurchase)
                {
                    color = Color.Gray;
                }

                DrawHelper.DrawAssetCentered(batch, productIcon, tile.Center + iconOffset, scale, color);

                DrawHelper.DrawAssetCentered(batch, coin, tile.Center + coinOffset, scale, color);



                // A product with no price text draws no price line, while its amount is always
                // drawn.
                if (!string.IsNullOrEmpty(product.Price))
                {
                    priceCalls.Add(new WrappedTextCall(product.Price, priceRect, FontMode.Center, VerticalAlign.Center, color));
                }

                amountCalls.Add(new WrappedTextCall(AmountText(button, product.Amount), DrawHelper.CenterRect(tile.Center + amountOffset, 120, 45), FontMode.LeftJustify, VerticalAlign.Center, color));
            }

            // Prices and amounts are each drawn in one batched call with the same font.
            batch.DrawWrappedString(AssetHelper.GetBMFont("fonts/fradm60light"), priceCalls.ToArray());
            batch.DrawWrappedString(AssetHelper.GetBMFont("fonts/fradm60light"), amountCalls.ToArray());
        }


        /// <summary>
        /// Coin packs group thousands with invariant culture, so 2500 shows as "2,500" and 500 as
        /// "500"; in-house rewards print the plain number.
        /// </summary>
        internal static string AmountText(int button, int amount)
        {
            return button < PRODUCT_5 ? amount.ToString("#,0", CultureInfo.InvariantCulture) : amount.ToString();
        }

        /// <summary>
        /// Each background is centered on its layout: (800, 480) is the middle of 1600 by 960 and
        /// (480, 800) the middle of 960 by 1600.
        /// </summary>
        private void UpdateLayout()
        {
            if (DrawMode == landscapeDrawMode)
            {
                backgroundPosition = new Vector2(800f, 480f);
                backgroundTexture = "purchase/landscapedialog";
                productNameRectangle = DrawHelper.CenterRect(1248, 376, 415, 78);
                productDescriptionRectangle = DrawHelper.CenterRect(1248, 539, 415, 167);
            }
            else
            {
                backgroundPosition = new Vector2(480f, 800f);
                backgroundTexture = "purchase/portraitdialog";
                productNameRectangle = DrawHelper.CenterRect(480, 1060, 700, 78);
                productDescriptionRectangle = DrawHelper.CenterRect(480, 1158, 700, 110);
            }
        }

        /// <summary>
        /// Sets the amount the reward popup shows; with the default delay of 0 it fades in right
        /// away and leaves nothing pending, otherwise Update shows it once delay seconds have
        /// passed.
        /// </summary>
        public void ShowRewardDialog(int amount, float delay = 0)
        {
            // Resetting the timer restarts the countdown if an earlier delayed reward was still
            // waiting.
            delayTimer = 0F;

            delayDialogShow = delay;

            rewardDialog.Amount = amount;

            if (delay == 0F)
            {
                rewardDialog.ChildFadeIn();
            }

            
        }
    }
}
