using System;
using Services;

namespace Draronor.Billing
{
    /// <summary>
    /// A product the platform's store sells for money: consumable (bought again and again, like
    /// coins) or not (bought once and kept, like removing the ads).
    /// </summary>
    public class StoreProduct
    {
        public StoreProduct(string id, bool consumable)
        {
            Id = id;
            Consumable = consumable;
        }

        public string Id { get; private set; }

        public bool Consumable { get; private set; }

        /// <summary>
        /// The store's price text, or null while the store is not connected or names none.
        /// </summary>
        public string Price
        {
            get { return PurchaseManager.Instance.Initialized ? AppStore.PriceOf(Id) : null; }
        }

        /// <summary>
        /// A non-consumable product the player has bought.
        /// </summary>
        public bool Purchased
        {
            get { return !Consumable && AppStore.IsOwned(Id); }
        }

        /// <summary>
        /// Buys the product once the store is connected; onPaid runs only when the store reports
        /// the purchase paid.
        /// </summary>
        public void Purchase(Action onPaid)
        {
            if (!PurchaseManager.Instance.Initialized)
                return;
            AppStore.Purchase(Id, Consumable, paid =>
            {
                if (paid)
                {
                    onPaid();
                }
            });
        }
    }
}
