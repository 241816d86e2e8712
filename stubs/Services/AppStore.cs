// Stand-in for the platform's in-app billing (the app store): it answers every purchase unpaid. Only a
// test may mark a product's next purchase paid (MarkNextPurchasePaid); a paid non-consumable product then
// stays owned while the process runs.
using System;
using System.Collections.Generic;

namespace Services
{
    public static class AppStore
    {
        static readonly object sync = new object();
        static readonly HashSet<string> paidNext = new HashSet<string>();
        static readonly HashSet<string> owned = new HashSet<string>();

        /// <summary>
        /// The device has a store to buy from.
        /// </summary>
        public static bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Connects to the store; the answer comes through the callback.
        /// </summary>
        public static void Connect(Action<bool> onConnected)
        {
            onConnected(true);
        }

        /// <summary>
        /// The store's price text for the product; this store lists no prices.
        /// </summary>
        public static string PriceOf(string productId)
        {
            return null;
        }

        /// <summary>
        /// Asks the store to sell the product; the callback hears whether it was paid.
        /// </summary>
        public static void Purchase(string productId, bool consumable, Action<bool> onResult)
        {
            bool paid;
            lock (sync)
            {
                paid = paidNext.Remove(productId);
                if (paid && !consumable)
                {
                    owned.Add(productId);
                }
            }
            onResult(paid);
        }

        /// <summary>
        /// The player has bought this non-consumable product.
        /// </summary>
        public static bool IsOwned(string productId)
        {
            lock (sync)
            {
                return owned.Contains(productId);
            }
        }

        /// <summary>
        /// For tests only: the product's next purchase is paid.
        /// </summary>
        public static void MarkNextPurchasePaid(string productId)
        {
            lock (sync)
            {
                paidNext.Add(productId);
            }
        }
    }
}
