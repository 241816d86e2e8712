namespace Cribbage.Common.Properties
{
    /// <summary>
    /// What the game sells and gives: the store's product ids and their coins, the rewards of the
    /// in-house products, the game's pages, and the customization prices in coins (one per category).
    /// </summary>
    public static class StoreProperties
    {
        public const string SMALL_AMOUNT_ID = "coins_small";
        public const string MEDIUM_AMOUNT_ID = "coins_medium";
        public const string BIG_AMOUNT_ID = "coins_big";
        public const string HUGE_AMOUNT_ID = "coins_huge";
        public const string REMOVE_ADS_ID = "remove_ads";

        public const int SMALL_AMOUNT = 500;
        public const int MEDIUM_AMOUNT = 1200;
        public const int BIG_AMOUNT = 3000;
        public const int HUGE_AMOUNT = 8000;

        public const int LIKE_REWARD = 200;
        public const int NEWSLETTER_REWARD = 200;
        public const int VIDEO_REWARD = 100;

        public const string FACEBOOK_PAGE_URL = "https://facebook.example/cribbage";
        public const string NEWSLETTER_URL = "https://www.studio.example/newsletter";

        public const int CARD_BACK_PRICE = 500;
        public const int BACKGROUND_PRICE = 750;
        public const int BOARD_PRICE = 1000;
    }
}
