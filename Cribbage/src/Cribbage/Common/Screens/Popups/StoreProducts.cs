/*
 * The four coin packs, each pairing a store product id with its icon and coin amount from
 * StoreProperties; as static readonly fields they are built only once, each with its StoreProduct.
 */
using Cribbage.Common.Properties;

namespace Cribbage.Common.Screens.Popups
{
    /// <summary>
    /// The coin packs the platform's store sells.
    /// </summary>
    public static class StoreProducts
    {
        public static readonly CoinPackProduct SmallAmount = new CoinPackProduct(StoreProperties.SMALL_AMOUNT_ID, "purchase/smallamount", StoreProperties.SMALL_AMOUNT);
        public static readonly CoinPackProduct MediumAmount = new CoinPackProduct(StoreProperties.MEDIUM_AMOUNT_ID, "purchase/mediumamount", StoreProperties.MEDIUM_AMOUNT);
        public static readonly CoinPackProduct BigAmount = new CoinPackProduct(StoreProperties.BIG_AMOUNT_ID, "purchase/bigamount", StoreProperties.BIG_AMOUNT);
        /// <summary>
        /// The largest pack, 8000 coins.
        /// </summary>
        public static readonly CoinPackProduct HugeAmount = new CoinPackProduct(StoreProperties.HUGE_AMOUNT_ID, "purchase/hugeamount", StoreProperties.HUGE_AMOUNT);
    }
}
