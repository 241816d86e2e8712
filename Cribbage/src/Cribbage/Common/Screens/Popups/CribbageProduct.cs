using System;
using Draronor;

namespace Cribbage.Common.Screens.Popups
{
    /// <summary>
    /// A product of the purchase dialog: coins for money, for a like, a newsletter sign-up or a
    /// video. A completed purchase adds its coins and saves, then calls PurchaseComplete.
    /// </summary>
    public abstract class CribbageProduct
    {
        protected CribbageProduct(string name, string icon, int amount)
        {
            Name = name;
            Icon = icon;
            Amount = amount;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The texture drawn on the product's tile.
        /// </summary>
        public string Icon { get; private set; }

        public int Amount { get; private set; }

        /// <summary>
        /// The price to show, or null for a product that costs no money.
        /// </summary>
        public virtual string Price
        {
            get { return null; }
        }

        public virtual bool CanPurchase
        {
            get { return true; }
        }

        public Action PurchaseComplete { get; set; }

        /// <summary>
        /// Starts the purchase; its end comes later, through Complete.
        /// </summary>
        public abstract void Purchase();

        protected void Complete()
        {
            AppSettingsManager.AppSettings.Currency += Amount;
            GameServicesHelper.Instance.SaveSettings();
            PurchaseComplete?.Invoke();
        }
    }
}
