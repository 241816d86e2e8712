/*
 * A coin pack sold through the platform's store: its price and its sale go through a StoreProduct
 * with the same id, and the sale's callback is Complete, which adds the pack's coins.
 */
using Draronor.Billing;

namespace Cribbage.Common.Screens.Popups
{
    /// <summary>
    /// A pack of coins bought with money in the platform's store.
    /// </summary>
    public class CoinPackProduct : CribbageProduct
    {
        readonly StoreProduct product;

        public CoinPackProduct(string productId, string icon, int amount)
            : base(productId, icon, amount)
        {
            product = new StoreProduct(productId, true);
        }

        public override string Price
        {
            get { return product.Price; }
        }

        public override bool CanPurchase
        {
            // The pack can be bought only after the purchase manager reports it is initialized.
            get { return PurchaseManager.Instance.Initialized; }
        }

        public override void Purchase()
        {
            product.Purchase(Complete);
        }
    }
}
