/*
 * Builds the program's fixed catalogue of content assets, one Asset object per entry, each holding
 * a content path, the runtime type the content should become (Texture2D, BMFont, SoundEffect or
 * Song), a LoadType tag and an integer that is 1 for every entry but one. LoadAssets creates and
 * fills a new list in one straight pass, grouped by regions that follow screen or feature folders.
 * The static field assetList is filled by one call to LoadAssets when the class is initialized,
 * and AssetsList hands out that single shared list. No other state exists, and nothing here has to
 * be called first, because the field initializer runs before any read of assetList.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

using Draronor;

/// <summary>
/// Static, so the only state is the one list below. Callers never construct it. They either read
/// the shared AssetsList or call LoadAssets for a separate copy.
/// </summary>
public static class Loader
{
    /// <summary>
    /// The field initializer calls LoadAssets once, during type initialization and before the first
    /// read of this field. From then on, every AssetsList read returns this same list object. The
    /// field is not readonly, but no code in this class assigns it again.
    /// </summary>
    static List<Asset> assetList = LoadAssets();
    /// <summary>
    /// Hands out the shared list itself. Any Add, Remove or Clear a caller makes on it is seen by
    /// every later reader.
    /// </summary>
    public static List<Asset> AssetsList
    {
        // Returns the list as built at type initialization. A separate LoadAssets call builds a
        // new list and does not replace this one.
        get { return assetList; }
    }

    /// <summary>
    /// Each call allocates and returns a new, independent list with the same entries in the same
    /// order. It does not touch assetList, so changing the entries below only affects AssetsList
    /// after a restart. Entries sit in the list in the exact order of these Add calls, so anything
    /// that walks or indexes the list sees the groups in this sequence. The method only constructs
    /// Asset objects and appends them. Whatever a LoadType value or the final integer causes
    /// happens in code that reads the list.
    /// </summary>
    public static List<Asset> LoadAssets()
    {
        // Starts empty with default capacity. The list grows as the Add calls below exceed its
        // capacity, so the entry count does not need to be known up front.
        List<Asset> loadList = new List<Asset>();

        #region Start
        // These five entries under "loading/" are the only ones in the method tagged
        // LoadType.PreLoad. They are added first, so they hold list positions 0 to 4, before every
        // other group.
        loadList.Add(new Asset("loading/ladnscapeloading_preload", typeof(Texture2D), LoadType.PreLoad, 1));
        loadList.Add(new Asset("loading/loading_preload", typeof(Texture2D), LoadType.PreLoad, 1));
        loadList.Add(new Asset("loading/loadingbarback_preload", typeof(Texture2D), LoadType.PreLoad, 1));
        loadList.Add(new Asset("loading/logo_preload", typeof(Texture2D), LoadType.PreLoad, 1));
        loadList.Add(new Asset("loading/portraitloading_preload", typeof(Texture2D), LoadType.PreLoad, 1));
        #endregion

        #region backgrounds
        // The "_preload" suffix in these names does not set the tag. All 24 background entries are
        // tagged LoadType.Demand, unlike the five PreLoad entries above that share the suffix.
        // Order is mixed: landscape 0, portrait 0, then landscape 1 to 8, then portrait 1 to 8.
        loadList.Add(new Asset("backgrounds/landscape/background0_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background0_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/landscape/background1_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/landscape/background2_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/landscape/background3_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/landscape/background4_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/landscape/background5_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/landscape/background6_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/landscape/background7_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/landscape/background8_preload", typeof(Texture2D), LoadType.Demand, 1));
        // Portrait backgrounds 1 to 8 continue here. With portrait 0 two lines up, the portrait
        // set covers indices 0 to 8, the same as the landscape set.
        loadList.Add(new Asset("backgrounds/portrait/background1_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background2_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background3_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background4_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background5_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background6_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background7_preload", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background8_preload", typeof(Texture2D), LoadType.Demand, 1));
        // Only portrait backgrounds 3 to 8 have a "_bottom" entry. A name such as
        // "backgrounds/portrait/background1_bottom" matches no entry in this list. Counting the
        // group: 1 + 1 + 8 + 8 + 6 = 24 entries.
        loadList.Add(new Asset("backgrounds/portrait/background3_bottom", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background4_bottom", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background5_bottom", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background6_bottom", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background7_bottom", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("backgrounds/portrait/background8_bottom", typeof(Texture2D), LoadType.Demand, 1));
        #endregion

        #region main menu
        // Main menu textures are tagged Normal. More "mainmenu/" entries follow in the second
        // mainmenu region and in the achievements region, so the folder's entries are not
        // contiguous in the list.
        loadList.Add(new Asset("mainmenu/freecoins", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("mainmenu/logo", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("mainmenu/play", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("mainmenu/rsglogo", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("mainmenu/settings", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("mainmenu/leaderboard", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region game start
        // Two Normal textures under "gamestart/".
        loadList.Add(new Asset("gamestart/button", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamestart/dialog", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region Game Model
        // Shared game model textures sit beside landscape and portrait variants. The landscape
        // folder has playercircle, but the portrait folder has no playercircle entry.
        loadList.Add(new Asset("gamemodel/infobutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/player1", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/player2", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/playercircle", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/playerscore", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/table", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/tablescore", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/topbar", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/player1", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/player2", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/playerscore", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/table", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/tablescore", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/topbar", typeof(Texture2D), LoadType.Normal, 1));
        // Two currency button variants, one with and one without a plus in its name, both Normal.
        loadList.Add(new Asset("gamemodel/currencybutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/currencybuttonnoplus", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/mainmenubutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/coin", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/roundscoreoverlay", typeof(Texture2D), LoadType.Normal, 1));

        // Boards 1 to 8 for each orientation, all Normal, 16 entries. boardcircle exists only in
        // landscape. Board index 0 for both orientations is added much later, in the second
        // customization region, so boards 0 to 8 are not contiguous.
        loadList.Add(new Asset("gamemodel/landscape/boardcircle", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/board1", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/board2", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/board3", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/board4", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/board5", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/board6", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/board7", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/board8", typeof(Texture2D), LoadType.Normal, 1));
        // Portrait boards 1 to 8 mirror the landscape list above, index for index.
        loadList.Add(new Asset("gamemodel/portrait/board1", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/board2", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/board3", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/board4", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/board5", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/board6", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/board7", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/board8", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region dialogs
        // Textures for several dialogs, grouped by folder: "rate/", a root-level "closebutton",
        // "virtualcurrency/", "difficulty/" and "dailydialog/". All are tagged Normal.
        loadList.Add(new Asset("rate/dialog", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("rate/laterbutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("rate/yesbutton", typeof(Texture2D), LoadType.Normal, 1));
        // "closebutton" has no folder prefix, so its path sits at the content root, unlike the
        // folder-prefixed dialog entries around it.
        loadList.Add(new Asset("closebutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("virtualcurrency/dialog", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("virtualcurrency/greenbutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("virtualcurrency/yellowbutton", typeof(Texture2D), LoadType.Normal, 1));
        // The difficulty group has a dialog, a play button and one button per level named easy,
        // hard and normal. The order here is alphabetical, not easy-normal-hard.
        loadList.Add(new Asset("difficulty/dialog", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("difficulty/playbutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("difficulty/diffbuttoneasy", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("difficulty/diffbuttonhard", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("difficulty/diffbuttonnormal", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("dailydialog/button", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("dailydialog/collectedbutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("dailydialog/record", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("dailydialog/dialog", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region gamemodel
        // A second "gamemodel/landscape/" group, also Normal, separate from the Game Model region.
        // These four paths have no portrait counterpart in the list.
        loadList.Add(new Asset("gamemodel/landscape/carddeck", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/cribdeck", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/messageframe", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/landscape/humacircle", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region mainmenu
        // Five more "mainmenu/" textures, also Normal, apart from the six in the first main menu
        // region.
        loadList.Add(new Asset("mainmenu/customize", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("mainmenu/fb", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("mainmenu/instructions", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("mainmenu/newgame", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("mainmenu/resume", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region purchase
        // The purchase screen textures are all Demand, unlike the Normal virtual currency dialog
        // above. The group has separate landscape and portrait dialog entries but one shared set
        // of amount tiles.
        loadList.Add(new Asset("purchase/bigamount", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/coint", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/facebook", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/hugeamount", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/landscapedialog", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/mediumamount", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/portraitdialog", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/purchaseframe", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/smallamount", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/video", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("purchase/newsletter", typeof(Texture2D), LoadType.Demand, 1));
        #endregion

        #region customization
        // Card backs 1 to 8, Demand. Index 0 of each customization series (backcard, background,
        // board, buybackground, buyboard, buycardback) is added later in the second customization
        // region and tagged Normal. So, for example, "customization/backcard0" is Normal while
        // "customization/backcard1" is Demand.
        loadList.Add(new Asset("customization/backcard1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/backcard2", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/backcard3", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/backcard4", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/backcard5", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/backcard6", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/backcard7", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/backcard8", typeof(Texture2D), LoadType.Demand, 1));

        // Background previews 1 to 8, Demand, numbered like the nine-entry landscape and portrait
        // background sets but without index 0 here.
        loadList.Add(new Asset("customization/background1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/background2", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/background3", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/background4", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/background5", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/background6", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/background7", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/background8", typeof(Texture2D), LoadType.Demand, 1));

        // Board previews 1 to 8, Demand. In-game board textures for the same indices live under
        // "gamemodel/" and are Normal.
        loadList.Add(new Asset("customization/board1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/board2", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/board3", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/board4", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/board5", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/board6", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/board7", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/board8", typeof(Texture2D), LoadType.Demand, 1));

        // The buy variants of backgrounds 1 to 8, Demand.
        loadList.Add(new Asset("customization/buybackground1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buybackground2", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buybackground3", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buybackground4", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buybackground5", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buybackground6", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buybackground7", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buybackground8", typeof(Texture2D), LoadType.Demand, 1));

        // The buy variants of boards 1 to 8, Demand.
        loadList.Add(new Asset("customization/buyboard1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buyboard2", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buyboard3", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buyboard4", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buyboard5", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buyboard6", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buyboard7", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buyboard8", typeof(Texture2D), LoadType.Demand, 1));

        // A single buy button shared by all customization series.
        loadList.Add(new Asset("customization/buybutton", typeof(Texture2D), LoadType.Demand, 1));

        // The buy variants of card backs 1 to 8. The prefix is "buycardback" here but "backcard"
        // for the plain card back series, so names built from one prefix do not match the other
        // series.
        loadList.Add(new Asset("customization/buycardback1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buycardback2", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buycardback3", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buycardback4", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buycardback5", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buycardback6", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buycardback7", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/buycardback8", typeof(Texture2D), LoadType.Demand, 1));

        // Selection, tab and overlay textures for the customization screen, all Demand. There are
        // three tab textures, tab1 to tab3.
        loadList.Add(new Asset("customization/select", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/tab1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/tab2", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/tab3", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/overlay", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/check", typeof(Texture2D), LoadType.Demand, 1));

        // The remaining customization textures, still Demand. "customization/overlay" also appears
        // a few lines up with the same type and tag.
        loadList.Add(new Asset("customization/owned", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/plusbutton", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/fb", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/twitter", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/subscribe", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/overlay", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("customization/yt", typeof(Texture2D), LoadType.Demand, 1));
        #endregion

        #region achivements
        // Achievement textures, folder spelled "achivments". All are Demand except unlockedbadge,
        // and the main menu button that closes the region is tagged Normal.
        loadList.Add(new Asset("achivments/claim", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("achivments/claimed", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("achivments/dialog", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("achivments/locked", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("achivments/lockedbadge", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("achivments/recordoverlay", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("achivments/scroll", typeof(Texture2D), LoadType.Demand, 1));
        // The only Normal entry in the "achivments/" folder, set between Demand siblings.
        loadList.Add(new Asset("achivments/unlockedbadge", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("achivments/scrollbackground", typeof(Texture2D), LoadType.Demand, 1));
        // Lives in the "mainmenu/" folder although it is listed in the achievements region, and
        // keeps the same "achivments" spelling.
        loadList.Add(new Asset("mainmenu/achivments", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region gameover
        // Game-over textures, all Normal: overview, three scoring tabs, dialog parts, scroll
        // parts, buttons and the active and deactive state textures.
        loadList.Add(new Asset("gameover/overview1", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/scoring1", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/scoring2", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/scoring3", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/dialog", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/taboverlay", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/scroll", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/scrollbackground", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/okbutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/check", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/checkbox", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/freebutton", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/infoholder", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/active", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gameover/deactive", typeof(Texture2D), LoadType.Normal, 1));
        #endregion
        #region customization
        // A second customization region. Unlike the Demand customization group above, everything
        // here is Normal.
        loadList.Add(new Asset("customization/selection", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("customization/cardselection", typeof(Texture2D), LoadType.Normal, 1));

        // Board index 0 for both orientations. Together with boards 1 to 8 in the Game Model
        // region, each orientation has boards 0 to 8.
        loadList.Add(new Asset("gamemodel/landscape/board0", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("gamemodel/portrait/board0", typeof(Texture2D), LoadType.Normal, 1));

        // Index 0 of each of the six customization series, completing indices 0 to 8 for each
        // series. Only these index 0 entries are Normal.
        loadList.Add(new Asset("customization/backcard0", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("customization/background0", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("customization/board0", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("customization/buybackground0", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("customization/buyboard0", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("customization/buycardback0", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region cards
        // Card face textures, all Demand: one "cards_0_120" entry and three lettered "cards_0_240"
        // entries, a to c. Digits in these names are used as they stand.
        loadList.Add(new Asset("cards/cards_0_120", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("cards/cards_0_240a", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("cards/cards_0_240b", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("cards/cards_0_240c", typeof(Texture2D), LoadType.Demand, 1));

        // Two card back textures, "back_low" and "back_hi", Demand, separate from the eight
        // customization card backs.
        loadList.Add(new Asset("cards/back_low", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("cards/back_hi", typeof(Texture2D), LoadType.Demand, 1));
        #endregion

        #region avatars
        // Avatar portraits 0 to 5 plus a "computer" avatar, seven Normal entries.
        loadList.Add(new Asset("avatars/avatar0", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("avatars/avatar1", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("avatars/avatar2", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("avatars/avatar3", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("avatars/avatar4", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("avatars/avatar5", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("avatars/computer", typeof(Texture2D), LoadType.Normal, 1));
        // Avatar picker buttons 0 to 5 match portraits 0 to 5 index for index, but are Demand, as
        // is the rest of the avatar dialog.
        loadList.Add(new Asset("avatars/avatarbutton0", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/avatarbutton1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/avatarbutton2", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/avatarbutton3", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/avatarbutton4", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/avatarbutton5", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/confirmbutton", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/dialog", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/dialogring", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/namebutton", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("avatars/selector", typeof(Texture2D), LoadType.Demand, 1));
        #endregion

        #region settings
        // Settings screen textures, all Demand, including a sign-in and a sign-out button for
        // Google.
        loadList.Add(new Asset("settings/avatarbutton", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("settings/offbutton", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("settings/onbutton", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("settings/settingsbutton", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("settings/settingsdialog", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("settings/googlesignin", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("settings/googlesignout", typeof(Texture2D), LoadType.Demand, 1));
        #endregion

        #region leaderboard
        // Leaderboard textures, all Normal, while the settings group just above is all Demand.
        loadList.Add(new Asset("leaderboard/dialog", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("leaderboard/dialogoverlay", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("leaderboard/findme", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("leaderboard/record", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("leaderboard/statsoverlay", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region particles
        // Particle textures, Normal. "particles/coin" is a separate path from "gamemodel/coin" and
        // "purchase/coint".
        loadList.Add(new Asset("particles/dot", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("particles/hugeStar", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("particles/coin", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("particles/goldstar", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region popups
        // Four popup textures, Normal.
        loadList.Add(new Asset("popups/coins", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("popups/video", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("popups/store", typeof(Texture2D), LoadType.Normal, 1));
        loadList.Add(new Asset("popups/cool", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region tutorial
        // The tutorial button is Normal, while every other tutorial texture below is Demand.
        loadList.Add(new Asset("tutorial/tutorialbutton", typeof(Texture2D), LoadType.Normal, 1));

        // Tutorial pages 1 to 10, with no page 0, followed by the dialog frame, arrows, complete
        // button and two table textures.
        loadList.Add(new Asset("tutorial/tutorial1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/tutorial2", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/tutorial3", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/tutorial4", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/tutorial5", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/tutorial6", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/tutorial7", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/tutorial8", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/tutorial9", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/tutorial10", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/dialog", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/leftarrow", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/rightarrow", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/completebutton", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/table1", typeof(Texture2D), LoadType.Demand, 1));
        loadList.Add(new Asset("tutorial/table2", typeof(Texture2D), LoadType.Demand, 1));
        #endregion

        #region cross promotion

		// Cross-promotion textures, all Normal, including separate "dialog" and "dialog_vert"
		// frames and selected and unselected states.
		loadList.Add(new Asset("ads_crosspromo/button", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/arrowleft", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/arrowright", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/close_cross", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/dialog", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/dialog_vert", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/selected", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/unselected", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/defaultgrid", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/gridglow", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_crosspromo/lorvivio_guy", typeof(Texture2D), LoadType.Normal, 1));

        #endregion

        #region ad popup

		// Ad popup textures, Normal. The "close_cross" name also appears in the cross-promotion
		// folder, but the folder prefix keeps the two paths distinct.
		loadList.Add(new Asset("ads_popup/popup_dialog", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_popup/buttonGreen", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_popup/buttonRed", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("ads_popup/close_cross", typeof(Texture2D), LoadType.Normal, 1));
        #endregion

        #region fonts
        // Six font entries of type BMFont rather than an XNA SpriteFont. All are Normal, and the
        // names carry their size digits and styles as they stand.
        loadList.Add(new Asset("fonts/aller60menu", typeof(BMFont), LoadType.Normal, 1));
        loadList.Add(new Asset("fonts/fradm60light", typeof(BMFont), LoadType.Normal, 1));
        loadList.Add(new Asset("fonts/fradm40white", typeof(BMFont), LoadType.Normal, 1));
        loadList.Add(new Asset("fonts/fradm60stroke", typeof(BMFont), LoadType.Normal, 1));
        loadList.Add(new Asset("fonts/fradm60white", typeof(BMFont), LoadType.Normal, 1));
        loadList.Add(new Asset("fonts/calibribold40", typeof(BMFont), LoadType.Normal, 1));
        #endregion

        #region audio
        // Short sound effects of type SoundEffect, all Normal.
        loadList.Add(new Asset("sounds/button", typeof(SoundEffect), LoadType.Normal, 1));
        loadList.Add(new Asset("sounds/claimreward", typeof(SoundEffect), LoadType.Normal, 1));
        loadList.Add(new Asset("sounds/endround", typeof(SoundEffect), LoadType.Normal, 1));
        loadList.Add(new Asset("sounds/lose", typeof(SoundEffect), LoadType.Normal, 1));
        // The only entry in the list whose final integer is 4 rather than 1. Whatever that count
        // controls for this asset, every other asset has 1.
        loadList.Add(new Asset("sounds/scorenotification", typeof(SoundEffect), LoadType.Normal, 4));
        loadList.Add(new Asset("sounds/win", typeof(SoundEffect), LoadType.Normal, 1));

        // The only Song in the list. XNA plays Song through MediaPlayer, while the SoundEffect
        // entries above are played separately.
        loadList.Add(new Asset("songs/background", typeof(Song), LoadType.Normal, 1));
        #endregion

		// Two textures added after the last region, at the content root with no folder, tagged
		// Normal. As the final Add calls, they sit at the end of the list.
		loadList.Add(new Asset("noads", typeof(Texture2D), LoadType.Normal, 1));
		loadList.Add(new Asset("noads2", typeof(Texture2D), LoadType.Normal, 1));
        // Returns the filled list to the caller. For the static field initializer, this value
        // becomes the shared AssetsList.
        return loadList;
    }
}
