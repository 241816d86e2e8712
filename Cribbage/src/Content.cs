/// <summary>
/// Collects the relative paths of the game's content as string constants, grouped in nested static
/// classes by folder so a path reads as Content.Folder.NAME. Each value is the lower-case folder
/// path and file name joined by slashes, and subfolders such as landscape and portrait get their
/// own nested classes. Because these are const fields, the compiler copies each value into every
/// place that uses it, so code using a changed value must be rebuilt to see it. Nothing here checks
/// that an asset exists at a path; a wrong value shows up only when something looks that path up.
/// Content sits in the global namespace, so no using directive is needed to reach it.
/// </summary>
public static class Content
{
    /// <summary>
    /// The only value with no folder part; every other path here starts with a folder name.
    /// </summary>
    public const string CLOSEBUTTON = "closebutton";
    /// <summary>
    /// Paths for the dialog, scroll area, badges and claim images of this section, all under the
    /// "achivments" folder.
    /// </summary>
    public static class Achivments
    {
        public const string CLAIM = "achivments/claim";
        public const string CLAIMED = "achivments/claimed";
        public const string DIALOG = "achivments/dialog";
        public const string LOCKED = "achivments/locked";
        public const string LOCKEDBADGE = "achivments/lockedbadge";
        /// <summary>
        /// RECORDOVERLAY, SCROLL and SCROLLBACKGROUND share this folder with the dialog; Gameover
        /// has its own SCROLL and SCROLLBACKGROUND in a different folder, so the two sets are not
        /// interchangeable.
        /// </summary>
        public const string RECORDOVERLAY = "achivments/recordoverlay";
        public const string SCROLL = "achivments/scroll";
        public const string UNLOCKEDBADGE = "achivments/unlockedbadge";
        public const string SCROLLBACKGROUND = "achivments/scrollbackground";
    }
    /// <summary>
    /// Six numbered avatars, 0 to 5, each with a matching button image.
    /// </summary>
    public static class Avatars
    {
        /// <summary>
        /// The pattern is fixed, so index n in 0 to 5 maps to "avatars/avatar" plus n and
        /// "avatars/avatarbutton" plus n; an index outside that range has no constant here.
        /// </summary>
        public const string AVATAR0 = "avatars/avatar0";
        public const string AVATAR1 = "avatars/avatar1";
        public const string AVATAR2 = "avatars/avatar2";
        public const string AVATAR3 = "avatars/avatar3";
        public const string AVATAR4 = "avatars/avatar4";
        public const string AVATAR5 = "avatars/avatar5";
        public const string AVATARBUTTON0 = "avatars/avatarbutton0";
        public const string AVATARBUTTON1 = "avatars/avatarbutton1";
        public const string AVATARBUTTON2 = "avatars/avatarbutton2";
        public const string AVATARBUTTON3 = "avatars/avatarbutton3";
        public const string AVATARBUTTON4 = "avatars/avatarbutton4";
        public const string AVATARBUTTON5 = "avatars/avatarbutton5";
        public const string CONFIRMBUTTON = "avatars/confirmbutton";
        public const string DIALOG = "avatars/dialog";
        public const string DIALOGRING = "avatars/dialogring";
        public const string NAMEBUTTON = "avatars/namebutton";
        public const string SELECTOR = "avatars/selector";
    }
    /// <summary>
    /// Background images kept twice, once per orientation, numbered 0 to 5 in both subfolders.
    /// </summary>
    public static class Backgrounds
    {
        public static class Landscape
        {
            /// <summary>
            /// Every value ends in "_preload", a suffix shared with the Loading paths, so the asset
            /// names must carry it too.
            /// </summary>
            public const string BACKGROUND1_PRELOAD = "backgrounds/landscape/background1_preload";
            public const string BACKGROUND2_PRELOAD = "backgrounds/landscape/background2_preload";
            public const string BACKGROUND3_PRELOAD = "backgrounds/landscape/background3_preload";
            public const string BACKGROUND4_PRELOAD = "backgrounds/landscape/background4_preload";
            public const string BACKGROUND5_PRELOAD = "backgrounds/landscape/background5_preload";
            public const string BACKGROUND0_PRELOAD = "backgrounds/landscape/background0_preload";
        }
        public static class Portrait
        {
            public const string BACKGROUND1_PRELOAD = "backgrounds/portrait/background1_preload";
            public const string BACKGROUND2_PRELOAD = "backgrounds/portrait/background2_preload";
            public const string BACKGROUND3_PRELOAD = "backgrounds/portrait/background3_preload";
            public const string BACKGROUND4_PRELOAD = "backgrounds/portrait/background4_preload";
            public const string BACKGROUND5_PRELOAD = "backgrounds/portrait/background5_preload";
            public const string BACKGROUND0_PRELOAD = "backgrounds/portrait/background0_preload";
            /// <summary>
            /// Only backgrounds 3, 4 and 5 have a "_bottom" image, and only in portrait; landscape
            /// has no such paths.
            /// </summary>
            public const string BACKGROUND3_BOTTOM = "backgrounds/portrait/background3_bottom";
            public const string BACKGROUND4_BOTTOM = "backgrounds/portrait/background4_bottom";
            public const string BACKGROUND5_BOTTOM = "backgrounds/portrait/background5_bottom";
        }
    }
    /// <summary>
    /// Card sheet paths in two resolutions: faces fit on one sheet at low resolution and are split
    /// over three sheets, a, b and c, at high resolution.
    /// </summary>
    public static class Cards
    {
        /// <summary>
        /// CardView.SetCardName and CardView.SetBackName assign these same strings as literals
        /// rather than reading these constants, so a change here must be repeated there by hand.
        /// </summary>
        public const string LOWRESCARDS0 = "cards/cards_0_120";
        public const string HIRESCARDS0_A = "cards/cards_0_240a";
        public const string HIRESCARDS0_B = "cards/cards_0_240b";
        public const string HIRESCARDS0_C = "cards/cards_0_240c";
        /// <summary>
        /// Back sheets, one per resolution, which CardView reads as a grid three cells wide.
        /// </summary>
        public const string HIRESBACK = "cards/back_hi";
        public const string LOWRESBACK = "cards/back_low";
    }
    /// <summary>
    /// Customization screen paths. Card backs, backgrounds and boards each come as a plain image
    /// and a BUY image, numbered 0 to 8, except the BUYCARDBACK set, which runs 1 to 8.
    /// </summary>
    public static class Customization
    {
        public const string BACKCARD1 = "customization/backcard1";
        public const string BACKCARD2 = "customization/backcard2";
        public const string BACKCARD3 = "customization/backcard3";
        public const string BACKCARD4 = "customization/backcard4";
        public const string BACKCARD5 = "customization/backcard5";
        public const string BACKCARD6 = "customization/backcard6";
        public const string BACKCARD7 = "customization/backcard7";
        public const string BACKCARD8 = "customization/backcard8";
        public const string BACKGROUND1 = "customization/background1";
        public const string BACKGROUND2 = "customization/background2";
        public const string BACKGROUND3 = "customization/background3";
        public const string BACKGROUND4 = "customization/background4";
        public const string BACKGROUND5 = "customization/background5";
        public const string BACKGROUND6 = "customization/background6";
        public const string BACKGROUND7 = "customization/background7";
        public const string BACKGROUND8 = "customization/background8";
        public const string BOARD1 = "customization/board1";
        public const string BOARD2 = "customization/board2";
        public const string BOARD3 = "customization/board3";
        public const string BOARD4 = "customization/board4";
        public const string BOARD5 = "customization/board5";
        public const string BOARD6 = "customization/board6";
        public const string BOARD7 = "customization/board7";
        public const string BOARD8 = "customization/board8";
        /// <summary>
        /// BUYBACKGROUND and BUYBOARD also have a 0 entry, declared further down with the other 0
        /// entries.
        /// </summary>
        public const string BUYBACKGROUND1 = "customization/buybackground1";
        public const string BUYBACKGROUND2 = "customization/buybackground2";
        public const string BUYBACKGROUND3 = "customization/buybackground3";
        public const string BUYBACKGROUND4 = "customization/buybackground4";
        public const string BUYBACKGROUND5 = "customization/buybackground5";
        public const string BUYBACKGROUND6 = "customization/buybackground6";
        public const string BUYBACKGROUND7 = "customization/buybackground7";
        public const string BUYBACKGROUND8 = "customization/buybackground8";
        public const string BUYBOARD1 = "customization/buyboard1";
        public const string BUYBOARD2 = "customization/buyboard2";
        public const string BUYBOARD3 = "customization/buyboard3";
        public const string BUYBOARD4 = "customization/buyboard4";
        public const string BUYBOARD5 = "customization/buyboard5";
        public const string BUYBOARD6 = "customization/buyboard6";
        public const string BUYBOARD7 = "customization/buyboard7";
        public const string BUYBOARD8 = "customization/buyboard8";
        public const string BUYBUTTON = "customization/buybutton";
        /// <summary>
        /// No BUYCARDBACK0 is declared, so building this path from index 0 names no constant here.
        /// </summary>
        public const string BUYCARDBACK1 = "customization/buycardback1";
        public const string BUYCARDBACK2 = "customization/buycardback2";
        public const string BUYCARDBACK3 = "customization/buycardback3";
        public const string BUYCARDBACK4 = "customization/buycardback4";
        public const string BUYCARDBACK5 = "customization/buycardback5";
        public const string BUYCARDBACK6 = "customization/buycardback6";
        public const string BUYCARDBACK7 = "customization/buycardback7";
        public const string BUYCARDBACK8 = "customization/buycardback8";
        public const string SELECT = "customization/select";
        /// <summary>
        /// Three tab images numbered 1 to 3.
        /// </summary>
        public const string TAB1 = "customization/tab1";
        public const string TAB2 = "customization/tab2";
        public const string TAB3 = "customization/tab3";
        public const string OVERLAY = "customization/overlay";
        public const string SELECTION = "customization/selection";
        public const string CARDSELECTION = "customization/cardselection";
        /// <summary>
        /// The 0 entries of BACKCARD, BACKGROUND, BOARD, BUYBACKGROUND and BUYBOARD are declared
        /// here, after their numbered siblings.
        /// </summary>
        public const string BACKCARD0 = "customization/backcard0";
        public const string BACKGROUND0 = "customization/background0";
        public const string BOARD0 = "customization/board0";
        public const string BUYBACKGROUND0 = "customization/buybackground0";
        public const string BUYBOARD0 = "customization/buyboard0";
        /// <summary>
        /// FB, TWITTER, SUBSCRIBE and YT point into this folder; Mainmenu.FB is a different image
        /// in the mainmenu folder.
        /// </summary>
        public const string FB = "customization/fb";
        public const string TWITTER = "customization/twitter";
        public const string SUBSCRIBE = "customization/subscribe";
        public const string YT = "customization/yt";
        /// <summary>
        /// CHECK and OWNED are distinct from Gameover.CHECK, which lives in the gameover folder.
        /// </summary>
        public const string CHECK = "customization/check";
        public const string OWNED = "customization/owned";
        public const string PLUSBUTTON = "customization/plusbutton";
    }
    /// <summary>
    /// Daily dialog paths, with the button in a normal and a collected form and a record image.
    /// </summary>
    public static class DailyDialog
    {
        public const string COLLECTEDBUTTON = "dailydialog/collectedbutton";
        public const string BUTTON = "dailydialog/button";
        public const string DIALOG = "dailydialog/dialog";
        public const string RECORD = "dailydialog/record";
    }
    /// <summary>
    /// The level buttons are named EASY, NORMAL and HARD, while DifficultyMode uses Easy, Medium
    /// and Hard, so mapping one to the other by name does not work for the middle level.
    /// </summary>
    public static class Difficulty
    {
        public const string DIALOG = "difficulty/dialog";
        public const string PLAYBUTTON = "difficulty/playbutton";
        public const string DIFFBUTTONEASY = "difficulty/diffbuttoneasy";
        public const string DIFFBUTTONHARD = "difficulty/diffbuttonhard";
        public const string DIFFBUTTONNORMAL = "difficulty/diffbuttonnormal";
    }
    /// <summary>
    /// Font paths; four of the five share the "fradm" prefix and differ in their suffixes.
    /// </summary>
    public static class Fonts
    {
        public const string ALLER60MENU = "fonts/aller60menu";
        public const string FRADM60LIGHT = "fonts/fradm60light";
        public const string FRADM40WHITE = "fonts/fradm40white";
        public const string FRADM60STROKE = "fonts/fradm60stroke";
        public const string FRADM60WHITE = "fonts/fradm60white";
    }
    /// <summary>
    /// Game table paths: shared buttons, coin and score overlay at this level, and per-orientation
    /// sets in the two nested classes.
    /// </summary>
    public static class Gamemodel
    {
        public const string CURRENCYBUTTON = "gamemodel/currencybutton";
        public const string CURRENCYBUTTONNOPLUS = "gamemodel/currencybuttonnoplus";
        public const string MAINMENUBUTTON = "gamemodel/mainmenubutton";
        public const string COIN = "gamemodel/coin";
        public const string ROUNDSCOREOVERLAY = "gamemodel/roundscoreoverlay";
        /// <summary>
        /// Landscape has six paths that Portrait lacks: PLAYERCIRCLE, BOARDCIRCLE, CARDDECK,
        /// CRIBDECK, MESSAGEFRAME and HUMACIRCLE.
        /// </summary>
        public static class Landscape
        {
            public const string PLAYER1 = "gamemodel/landscape/player1";
            public const string PLAYER2 = "gamemodel/landscape/player2";
            public const string PLAYERCIRCLE = "gamemodel/landscape/playercircle";
            public const string PLAYERSCORE = "gamemodel/landscape/playerscore";
            public const string TABLE = "gamemodel/landscape/table";
            public const string TABLESCORE = "gamemodel/landscape/tablescore";
            public const string TOPBAR = "gamemodel/landscape/topbar";
            public const string BOARDCIRCLE = "gamemodel/landscape/boardcircle";
            /// <summary>
            /// Boards run 0 to 8 here and in Portrait, the same numbering as the Customization
            /// BOARD paths.
            /// </summary>
            public const string BOARD1 = "gamemodel/landscape/board1";
            public const string BOARD2 = "gamemodel/landscape/board2";
            public const string BOARD3 = "gamemodel/landscape/board3";
            public const string BOARD4 = "gamemodel/landscape/board4";
            public const string BOARD5 = "gamemodel/landscape/board5";
            public const string BOARD6 = "gamemodel/landscape/board6";
            public const string BOARD7 = "gamemodel/landscape/board7";
            public const string BOARD8 = "gamemodel/landscape/board8";
            public const string CARDDECK = "gamemodel/landscape/carddeck";
            public const string CRIBDECK = "gamemodel/landscape/cribdeck";
            public const string MESSAGEFRAME = "gamemodel/landscape/messageframe";
            public const string HUMACIRCLE = "gamemodel/landscape/humacircle";
            public const string BOARD0 = "gamemodel/landscape/board0";
        }
        /// <summary>
        /// Portrait has no counterpart for the six Landscape-only paths, so code switching
        /// orientation has to handle those separately.
        /// </summary>
        public static class Portrait
        {
            public const string PLAYER1 = "gamemodel/portrait/player1";
            public const string PLAYER2 = "gamemodel/portrait/player2";
            public const string PLAYERSCORE = "gamemodel/portrait/playerscore";
            public const string TABLE = "gamemodel/portrait/table";
            public const string TABLESCORE = "gamemodel/portrait/tablescore";
            public const string TOPBAR = "gamemodel/portrait/topbar";
            public const string BOARD1 = "gamemodel/portrait/board1";
            public const string BOARD2 = "gamemodel/portrait/board2";
            public const string BOARD3 = "gamemodel/portrait/board3";
            public const string BOARD4 = "gamemodel/portrait/board4";
            public const string BOARD5 = "gamemodel/portrait/board5";
            public const string BOARD6 = "gamemodel/portrait/board6";
            public const string BOARD7 = "gamemodel/portrait/board7";
            public const string BOARD8 = "gamemodel/portrait/board8";
            public const string BOARD0 = "gamemodel/portrait/board0";
        }
    }
    /// <summary>
    /// Game over dialog paths, including its tab overlay, scroll parts, buttons, a checkbox and its
    /// check, and active and deactive images.
    /// </summary>
    public static class Gameover
    {
        /// <summary>
        /// There is one OVERVIEW path but three SCORING paths, numbered 1 to 3.
        /// </summary>
        public const string OVERVIEW1 = "gameover/overview1";
        public const string SCORING1 = "gameover/scoring1";
        public const string SCORING2 = "gameover/scoring2";
        public const string SCORING3 = "gameover/scoring3";
        public const string DIALOG = "gameover/dialog";
        public const string TABOVERLAY = "gameover/taboverlay";
        public const string SCROLL = "gameover/scroll";
        public const string SCROLLBACKGROUND = "gameover/scrollbackground";
        public const string OKBUTTON = "gameover/okbutton";
        public const string CHECK = "gameover/check";
        public const string CHECKBOX = "gameover/checkbox";
        public const string INFOHOLDER = "gameover/infoholder";
        public const string FREEBUTTON = "gameover/freebutton";
        public const string ACTIVE = "gameover/active";
        public const string DEACTIVE = "gameover/deactive";
    }
    /// <summary>
    /// Start dialog and its button.
    /// </summary>
    public static class Gamestart
    {
        public const string BUTTON = "gamestart/button";
        public const string DIALOG = "gamestart/dialog";
    }
    /// <summary>
    /// Leaderboard dialog paths, including two overlays, a record image and a FINDME image.
    /// </summary>
    public static class Leaderboard
    {
        public const string DIALOG = "leaderboard/dialog";
        public const string DIALOGOVERLAY = "leaderboard/dialogoverlay";
        public const string FINDME = "leaderboard/findme";
        public const string RECORD = "leaderboard/record";
        public const string STATSOVERLAY = "leaderboard/statsoverlay";
    }
    /// <summary>
    /// Loading screen paths; all end in "_preload", as the Backgrounds paths do, with
    /// LADNSCAPELOADING_PRELOAD and PORTRAITLOADING_PRELOAD as two separate images.
    /// </summary>
    public static class Loading
    {
        public const string LADNSCAPELOADING_PRELOAD = "loading/ladnscapeloading_preload";
        public const string LOADING_PRELOAD = "loading/loading_preload";
        public const string LOADINGBARBACK_PRELOAD = "loading/loadingbarback_preload";
        public const string LOGO_PRELOAD = "loading/logo_preload";
        public const string PORTRAITLOADING_PRELOAD = "loading/portraitloading_preload";
    }
    /// <summary>
    /// Main menu paths: two logos, one image per menu entry, and separate NEWGAME and RESUME
    /// images.
    /// </summary>
    public static class Mainmenu
    {
        public const string FREECOINS = "mainmenu/freecoins";
        public const string LOGO = "mainmenu/logo";
        public const string PLAY = "mainmenu/play";
        public const string RSGLOGO = "mainmenu/rsglogo";
        public const string SETTINGS = "mainmenu/settings";
        public const string LEADERBOARD = "mainmenu/leaderboard";
        public const string CUSTOMIZE = "mainmenu/customize";
        public const string FB = "mainmenu/fb";
        public const string INSTRUCTIONS = "mainmenu/instructions";
        public const string NEWGAME = "mainmenu/newgame";
        public const string RESUME = "mainmenu/resume";
        public const string ACHIVMENTS = "mainmenu/achivments";
    }
    /// <summary>
    /// Four popup images in their own folder.
    /// </summary>
    public static class Popups
    {
        public const string COINS = "popups/coins";
        public const string STORE = "popups/store";
        public const string VIDEO = "popups/video";
        public const string COOL = "popups/cool";
    }
    /// <summary>
    /// The folder part is "purchase", not the class name, so paths here cannot be built from the
    /// class name.
    /// </summary>
    public static class PurchaseDialog
    {
        public const string BIGAMOUNT = "purchase/bigamount";
        public const string COIN = "purchase/coint";
        public const string FACEBOOK = "purchase/facebook";
        public const string HUGEAMOUNT = "purchase/hugeamount";
        /// <summary>
        /// Landscape and portrait dialogs are two files in one folder, unlike Gamemodel and
        /// Backgrounds, which use a subfolder per orientation.
        /// </summary>
        public const string LANDSCAPEDIALOG = "purchase/landscapedialog";
        public const string MEDIUMAMOUNT = "purchase/mediumamount";
        public const string PORTRAITDIALOG = "purchase/portraitdialog";
        public const string PURCHASEFRAME = "purchase/purchaseframe";
        public const string SMALLAMOUNT = "purchase/smallamount";
        public const string VIDEO = "purchase/video";
        public const string NEWSLETTER = "purchase/newsletter";
    }
    /// <summary>
    /// Rate dialog with its later and yes buttons.
    /// </summary>
    public static class Rate
    {
        public const string DIALOG = "rate/dialog";
        public const string LATERBUTTON = "rate/laterbutton";
        public const string YESBUTTON = "rate/yesbutton";
    }
    /// <summary>
    /// Settings dialog paths, with separate on and off button images.
    /// </summary>
    public static class Settings
    {
        public const string AVATARBUTTON = "settings/avatarbutton";
        public const string OFFBUTTON = "settings/offbutton";
        public const string ONBUTTON = "settings/onbutton";
        public const string SETTINGSDIALOG = "settings/settingsdialog";
        public const string SETTINGSBUTTON = "settings/settingsbutton";
    }
    /// <summary>
    /// The single music path; sound effects live in the separate sounds folder.
    /// </summary>
    public static class Songs
    {
        public const string BACKGROUND = "songs/background";
    }
    public static class Sounds
    {
        public const string BUTTON = "sounds/button";
        public const string CLAIMREWARD = "sounds/claimreward";
        public const string ENDROUND = "sounds/endround";
        public const string LOSE = "sounds/lose";
        public const string SCORENOTIFICATION = "sounds/scorenotification";
        public const string WIN = "sounds/win";
    }
    /// <summary>
    /// Virtual currency dialog and its green and yellow buttons.
    /// </summary>
    public static class Virtualcurrency
    {
        public const string DIALOG = "virtualcurrency/dialog";
        public const string GREENBUTTON = "virtualcurrency/greenbutton";
        public const string YELLOWBUTTON = "virtualcurrency/yellowbutton";
    }
}
