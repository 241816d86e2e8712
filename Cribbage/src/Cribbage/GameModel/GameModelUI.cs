/*
 * Runs the cribbage table screen: it turns the rules model's Table into card views, tweened
 * animations, messages, dialogs and ad placements. Each Update frame waits until AnimationsDone
 * reports that cards, messages and coins are idle, then calls DoNext, which moves one step through
 * Table.TableState and the finer GameViewAnimationState. Taps handled in ControlInput call the
 * same move methods and DoNext. Hand and crib counting runs through UpdateShowHand, one scoring
 * combination per pass. The card views, the cardAnimations and textAnimations lists and the score
 * indices are shared by every part and are only built in InitGame, so StartNewGame or LoadSettings
 * must run before Update, Draw or OnResize. SaveSettings and LoadSettings store the view state
 * beside the model so a game can resume in the middle of a round.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Cribbage.Common.GameModel;
using Cribbage.Common.Screens.Dialogs;
using Cribbage.GameModel;
using Cribbage.GameModel.View;
using Cribbage.Screens.Dialogs;
using Cribbage.Sound;
using GameCore;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using MonoStrap.MonoStrap.Extension;
using MonoStrap.MonoStrap.UI;
using MonoStrap.MonoStrap.UI.View;
using Draronor;
using Draronor.Advertising;
using Color = Microsoft.Xna.Framework.Color;
using Math = System.Math;
using Rectangle = Microsoft.Xna.Framework.Rectangle;
using MathHelper = Microsoft.Xna.Framework.MathHelper;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace Cribbage.GameModel
{
    /// <summary>
    /// Game screen that drives the cribbage rules in GameModel through a view state machine.
    /// Table.TableState says which phase the rules are in. GameViewAnimationState says which
    /// animation step of that phase is running. Most steps only move on when AnimationsDone()
    /// reports that cards, coins and messages are idle.
    /// </summary>
    public class GameModelUI : GameModel
    {
        /// <summary>
        /// Key passed with every interstitial analytics event in ShowInterstitial: ad start,
        /// successful close and not available. Changing it changes how those events are grouped in
        /// reports.
        /// </summary>
        private const string RoundOverAdName = "RoundOver";
        private const string RoundStartAdName = "RoundStart";
        /// <summary>
        /// Used with roundOverAnimationCounter in ShowInterstitial; with 2, at most every second
        /// finished round can show an ad.
        /// </summary>
        private const int PLAY_AD_EVERY = 2;
        /// <summary>
        /// askedToReview is set the moment the review dialog pops in OnVisibleChanged. In a
        /// qualifying session, hiding and showing the screen again therefore does not offer the
        /// review a second time while this instance lives.
        /// </summary>
        bool askedToReview, checkedToReview;
        /// <summary>
        /// The sub-step inside the current Table.TableState. RefreshBoard and CheckShowHandState
        /// compare it with &gt; and &gt;=, and SaveSettings stores it as an int, so the declaration
        /// order of the enum carries meaning. The counting states must come after ShowHand, and the
        /// states after the discard must come after MoveToCrib.
        /// </summary>
        public GameViewAnimationState GameViewAnimationState;
        //general
        CardGroupView[] playerDecks;
        /// <summary>
        /// Card views that have been taken out of every group and are flying back to the deck. Each
        /// removes itself in its move callback. While the list is not empty, CardAnimationsDone
        /// returns false and Draw paints these cards under the deck groups. InitGame recreates the
        /// list.
        /// </summary>
        List<CardView> cardAnimations;
        /// <summary>
        /// Floating "+N" labels made by ShowFlyScore. Each is removed when its fade tween
        /// completes, and Draw paints whatever is left each frame. RefreshBoard clears the list on
        /// relayout.
        /// </summary>
        List<SceneLabel> textAnimations;
        /// <summary>
        /// Position of the next combination in playerHandResult to tilt during CountHand1.
        /// StartCountHand1 resets it to 0, and a tap during counting jumps it to the list's Count
        /// so the remaining combinations are skipped.
        /// </summary>
        int showPlayerHandAnimScoreIndex = 0;
        /// <summary>
        /// Same role as showPlayerHandAnimScoreIndex for aiHandResult. The EndGame branch of Update
        /// also reads it to hold the game-over dialog until every AI combination has been tilted.
        /// </summary>
        int showAIHandAnimScoreIndex = 0;
        /// <summary>
        /// Next combination in cribResult to tilt during CountCrib. It is reset when StartCountCrib
        /// scores the crib and set to Count by a tap.
        /// </summary>
        int showCribIndex = 0;
        /// <summary>
        /// Created lazily, either in OnVisibleChanged or in StartNewGame. AnimationsDone reads its
        /// MoveTween, so it must exist before the first Update that reaches that check.
        /// </summary>
        public CoinsHolder CoinsHolder;
        /// <summary>
        /// Set true by Update once the shown currency has caught up with StartRoundCurrency while
        /// ShowingCoinAnimations is active. UpdateShowHand waits for it before showing the
        /// interstitial and starting the next round. StartCoinShowingAnimation clears it.
        /// </summary>
        bool coinsHolderAnimEnd;

        /// <summary>
        /// Seconds since the human's win effect was triggered. It is reset to 0 when
        /// ShowingGameOverAnimation starts, and the dialog opens once it passes 4.
        /// </summary>
        float gameOverAnimEffectTimer;
        /// <summary>
        /// Accumulates frame time only while the view is in StartCountCrib. It is set back to 0 as
        /// soon as the crib is counted, so every round waits the same delay.
        /// </summary>
        float cribCountTimer;
        /// <summary>
        /// Seconds spent in TableState.EndGame. Only InitGame resets it, so a new game starts from
        /// 0.
        /// </summary>
        float gameOverTimer;
        /// <summary>
        /// One-shot guard for the round-end interstitial path. ShowInterstitial sets it, and
        /// StartNewRound clears it so the next round can show the dialog or ad again.
        /// </summary>
        bool playedRoundOverAnimation;
        /// <summary>
        /// Counts rounds for the ad interval. StartNewRound adds 1, and ShowInterstitial sets it to
        /// -1 when an ad turn comes up.
        /// </summary>
        int roundOverAnimationCounter = 0;
        /// <summary>
        /// Saved with the game. LoadSettings also copies it into showTutorialFromTombstone so a
        /// restored game can reopen the tutorial.
        /// </summary>
        public bool ShowTutorial;
        /// <summary>
        /// Set only by LoadSettings. OnVisibleChanged reads it to reopen the tutorial dialog on
        /// tutorialPageIndex, unless the tutorial was already shown once.
        /// </summary>
        bool showTutorialFromTombstone;
        /// <summary>
        /// Saved tutorial page, restored by LoadSettings and handed to the tutorial dialog before
        /// it fades in.
        /// </summary>
        int tutorialPageIndex;
        /// <summary>
        /// Indices into DrawMode.Buttons. They match the order in which Initialize passes the
        /// buttons to InitializeDrawMode, so moving a button there means changing these values as
        /// well.
        /// </summary>
        readonly int VIRTUAL_CURRENCY = 1;
        readonly int CHANGE_PLAYER_NAME_BUTTON = 2;
        readonly int CONFIRM_CRIB_BUTTON = 3;
        readonly int INFO_BUTTON = 4;
        /// <summary>
        /// Left at the default 0, which is the back button, the first one passed to
        /// InitializeDrawMode.
        /// </summary>
        readonly int MENU_BUTTON;

        /// <summary>
        /// Design sizes of the two layouts, 1600x960 and 960x1600. Draw, RefreshBoard and the
        /// button positions use coordinates in these spaces, and IsLandscape checks which of the
        /// two is active.
        /// </summary>
        public readonly DrawMode LandscapeMode = new DrawMode(1600, 960);
        readonly DrawMode portraitMode = new DrawMode(960, 1600);

        /// <summary>
        /// First analytics send is two minutes after the screen is created; Update sets each later
        /// one.
        /// </summary>
        DateTime NextAnalyticsSend = DateTime.UtcNow + new TimeSpan(0, 2, 0);
        /// <summary>
        /// Created in Initialize. It is refreshed on relayout, told about score changes through
        /// RefreshPlayersMoves, drawn each frame and saved and loaded with the game.
        /// </summary>
        BoardController boardController;
        /// <summary>
        /// All setup that needs content or other screens is done in Initialize, not here.
        /// </summary>
        public GameModelUI(DraronorGame game) : base(game)
        {
        }

        /// <summary>
        /// True when the landscape DrawMode is the active one. RefreshBoard, Draw, ShowFlyScore and
        /// BackCardToCutDeck pick their positions by this value.
        /// </summary>
        public bool IsLandscape
        {
            get { return this.IsLandscapeMode(LandscapeMode); }
        }

        /// <summary>
        /// View groups over the model's card lists. cutDeck shows the deck and the turned card,
        /// tableDeck the cards played in the current count, and cribDeck the discards. DoNext
        /// replaces cutDeck with a new view during the deal, and CountCrib moves cribDeck's views
        /// into the owner's hand.
        /// </summary>
        CardGroupView cribDeck, cutDeck, tableDeck;
        GameOverDialog gameOverDialog;
        TutorialDialog tutorialDialog;
        GameStartDialog gameStartDialog;
        PurchaseDialog purchaseDialog;
        AvatarDialog avatarDialog;
        InfoDialog infoDialog;
        ReviewDialog reviewDialog;
        /// <summary>
        /// Not registered as a child. Update and Draw drive it directly, and its ShowingMessage
        /// flag makes AnimationsDone return false, which holds every step that waits for
        /// animations.
        /// </summary>
        MessageHelper messageHelper;
        /// <summary>
        /// Polled in Update with CheckIfPopupShouldBeShown, only while no dialog is active.
        /// </summary>
        WombatUIHelpers.AdPopupDialogUI popupAdDialog;

        public bool PlayAdOnStart;

        /// <summary>
        /// Sets up both layouts with their buttons in the same order, so one index means the same
        /// button in each: 0 back, 1 coins, 2 player profile, 3 confirm crib, 4 info. The index
        /// constants above depend on this order; MENU_BUTTON is never assigned and so stays 0.
        /// </summary>
        public override void Initialize()
        {
            // The base sets up the screen before the draw modes and dialogs are added to it.
            base.Initialize();
            // Landscape buttons. The confirm button takes a scale of 0.8 and hotkey -1 by
            // position. The player profile and confirm buttons are shifted right by
            // CardGroupView.BANNER_OFFSET, the same offset DrawLandscape applies to the board.
            InitializeDrawMode(LandscapeMode, 
            new GameButton(new Vector2(143, 55), "gamemodel/mainmenubutton", game.GetResourceString("GameModel/MainMenu"), "fonts/aller60menu", null, false, SoundDefinitions.Instance.buttonEffect, hotKey: -1, textRectangle: new Rectangle(110, 15, 110, 60)), //backbutton
            new GameButton(new Vector2(1458, 55), "gamemodel/currencybutton", "", "fonts/fradm40white", new Color(255, 237, 0), false, SoundDefinitions.Instance.buttonEffect, hotKey: -1,
                    textRectangle: new Rectangle(65, 5, 150, 80)), //virtual currency
            new GameButton(new Vector2(90 + CardGroupView.BANNER_OFFSET, 800), "gamemodel/landscape/humacircle", null, null, null, false, SoundDefinitions.Instance.buttonEffect, hotKey: -1), //player profile
            new GameButton(new Vector2(800 + CardGroupView.BANNER_OFFSET, 630), "difficulty/diffbuttonnormal", game.GetResourceString("Confirm"), "fonts/aller60menu", null, false, SoundDefinitions.Instance.buttonEffect, 0.8f, -1,
                textRectangle: new Rectangle(85, 38, 270, 70)),    //confirm crib button
                new GameButton(new Vector2(310, 35), "gamemodel/infobutton", null, null, null, false, SoundDefinitions.Instance.buttonEffect, hotKey: -1));    //info button
            // Portrait buttons in the same order. The profile and confirm buttons use portrait
            // coordinates with no banner offset, because DrawPortrait does not translate the
            // board.
            InitializeDrawMode(portraitMode,
            new GameButton(new Vector2(143, 55), "gamemodel/mainmenubutton", game.GetResourceString("GameModel/MainMenu"), "fonts/aller60menu", null, false, SoundDefinitions.Instance.buttonEffect, hotKey: -1, textRectangle: new Rectangle(110, 15, 110, 60)), //backbutton
                new GameButton(new Vector2(820, 55), "gamemodel/currencybutton", "", "fonts/fradm40white", new Color(255, 237, 0), false, SoundDefinitions.Instance.buttonEffect, hotKey: -1, textRectangle: new Rectangle(65, 5, 150, 80)), //virtual currency
                new GameButton(new Vector2(87, 1190), "gamemodel/landscape/humacircle", null, null, null, false, SoundDefinitions.Instance.buttonEffect, hotKey: -1), //player profile
                new GameButton(new Vector2(480, 1260), "difficulty/diffbuttonnormal", game.GetResourceString("Confirm"), "fonts/aller60menu", null, false, SoundDefinitions.Instance.buttonEffect, 0.8f, -1, textRectangle: new Rectangle(85, 38, 270, 70)),    //confirm crib button
                new GameButton(new Vector2(310, 35), "gamemodel/infobutton", null, null, null, false, SoundDefinitions.Instance.buttonEffect, hotKey: -1));    //info button

            // Each dialog is created once per screen and reused. Callers set its fields, such as
            // gameOverDialog's hands, and then fade or pop it in.
            gameStartDialog = new GameStartDialog(game);
            RegisterChild(gameStartDialog);
            gameOverDialog = new GameOverDialog(game);
            RegisterChild(gameOverDialog);
            purchaseDialog = new PurchaseDialog(game);
            RegisterChild(purchaseDialog);

            tutorialDialog = new TutorialDialog(game);
            RegisterChild(tutorialDialog);

            avatarDialog = new AvatarDialog(game);
            RegisterChild(avatarDialog);
            // Takes the screen itself rather than the game, and is not registered as a child like
            // the dialogs above.
            messageHelper = new MessageHelper(this);
            infoDialog = new InfoDialog(game);
            RegisterChild(infoDialog);

            reviewDialog = new ReviewDialog(game);
            RegisterChild(reviewDialog);

            // Created after the dialogs; RefreshBoard, Draw and the save code call it through this
            // field.
            boardController = new BoardController(this);

            RegisterChild(popupAdDialog = new WombatUIHelpers.AdPopupDialogUI(game));
            // Points the shared banner controller at this screen. The DisableBanners property and
            // RemoveBanners below work through that same controller.
            AdManager.Instance.BannerAdController.Component = this;
        }

        /// <summary>
        /// Reacts to the screen being shown or hidden. When shown, it opens the start dialog, makes
        /// sure CoinsHolder exists, reopens a restored tutorial and may offer a review. In either
        /// case it sets the banner state and reports the change to screen analytics.
        /// </summary>
        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            if (Visible)
            {
                // The start dialog is faded in every time the screen becomes visible while the
                // setting asks for it, not only the first time.
                if (AppSettingsManager.AppSettings.NeedShowTutorialDialog)
                {
                    gameStartDialog.ChildFadeIn();
                }

                // Only created here when StartNewGame has not run yet, for example when a saved
                // game is resumed.
                if (CoinsHolder == null)
                {
                    CoinsHolder = new CoinsHolder();
                    CoinsHolder.Initialize();
                }

                // The saved page is assigned before the fade-in so the dialog opens on the page
                // that was showing when the game was saved.
                if (showTutorialFromTombstone && !AppSettingsManager.AppSettings.ShownTutorialAlready)
                {
                    tutorialDialog.currentPage = tutorialPageIndex;
                    tutorialDialog.ChildFadeIn();
                }

                if (ActiveChild == null)
                {
                    // The review dialog is offered on sessions 3, 5 and 7 only, at most once per
                    // instance, and only when no other dialog is open.
                    bool reviewSession =
                        AppSettingsManager.AppSettings.Sessions == 3 ||
                        AppSettingsManager.AppSettings.Sessions == 5 ||
                        AppSettingsManager.AppSettings.Sessions == 7;
                    if (reviewSession
                        && !AppSettingsManager.AppSettings.ReviewedGameAlready && !askedToReview)
                    {
                        reviewDialog.ChildPopIn();
                        askedToReview = true;
                    }
                }
            }

            // Banners are allowed while the screen is visible and blocked while it is hidden. Draw
            // can still block them each frame during certain states.
            if (Visible)
            {
                DisableBanners = false;
            }
            else
            {
                DisableBanners = true;
            }

            // Reported with the runtime type name, so a subclass reports its own name.
            DraronorAnalytics.Instance.Screen.OnScreenVisibilityChanged(this, GetType().Name);
        }

        /// <summary>
        /// Keeps the banner state in step with visibility when the screen is enabled or disabled. A
        /// visible but disabled screen also removes any banner already shown.
        /// </summary>
        protected override void OnEnabledChanged(object sender, EventArgs args)
        {
            base.OnEnabledChanged(sender, args);
            if (Visible)
            {
                DisableBanners = false;
            }
            else
            {
                DisableBanners = true;
            }

            if (Visible && !Enabled)
            {
                RemoveBanners();
            }
        }

        /// <summary>
        /// Relayout after a size change. The top bar buttons are snapped, RefreshBoard places every
        /// card directly and may move the counting state forward, then the theme and background are
        /// refreshed for the new orientation.
        /// </summary>
        public override void OnResize()
        {
            base.OnResize();

            // Only the top bar buttons are pinned to the top edge; the profile and confirm buttons
            // keep their design positions.
            LandscapeMode.Buttons[MENU_BUTTON].Center = LandscapeMode.Buttons[MENU_BUTTON].OrigCenter.SnapToTopDrawMode(LandscapeMode);
            LandscapeMode.Buttons[INFO_BUTTON].Center = LandscapeMode.Buttons[INFO_BUTTON].OrigCenter.SnapToTopDrawMode(LandscapeMode);
            LandscapeMode.Buttons[VIRTUAL_CURRENCY].Center = LandscapeMode.Buttons[VIRTUAL_CURRENCY].OrigCenter.SnapToTopDrawMode(LandscapeMode);

            portraitMode.Buttons[MENU_BUTTON].Center = portraitMode.Buttons[MENU_BUTTON].OrigCenter.SnapToTopDrawMode(portraitMode);
            portraitMode.Buttons[INFO_BUTTON].Center = portraitMode.Buttons[INFO_BUTTON].OrigCenter.SnapToTopDrawMode(portraitMode);
            portraitMode.Buttons[VIRTUAL_CURRENCY].Center = portraitMode.Buttons[VIRTUAL_CURRENCY].OrigCenter.SnapToTopDrawMode(portraitMode);

            // RefreshBoard reads the card view groups built in InitGame, so a resize only lays out
            // cards once a game has been started or loaded.
            RefreshBoard();

            CribbageGame.CurrentTheme.Refresh(this.IsLandscapeMode(LandscapeMode));
            CribbageGame.SetBackground(CribbageGame.CurrentTheme.CurrentBackground);
            // Card tweens in progress refer to the old layout, so they and pending messages are
            // dropped when the screen size changes.
            if (Visible)
            {
                // Cards in cardAnimations are dropped rather than finished, so any fly-back to the
                // deck is cut short and those cards are no longer drawn.
                messageHelper.Children.Clear();
                cardAnimations.Clear();
                RemoveBanners();
            }
        }

        /// <summary>
        /// The device back button does the same as the main menu button: it saves and switches to
        /// the main menu.
        /// </summary>
        internal override void OnBackButton()
        {
            ButtonSelected(MENU_BUTTON);
        }

        /// <summary>
        /// The confirm button only appears once two crib cards are raised. The profile and currency
        /// buttons stay clickable but are not drawn as buttons: Draw paints the profile circle
        /// itself, and the currency button is drawn through DrawButtonsGroup.
        /// </summary>
        protected override GameButtonState GetButtonState(int button)
        {
            if (button == CONFIRM_CRIB_BUTTON)
            {
                if (!PlayerSelectedTwoCribCards)
                {
                    return GameButtonState.NonClickableInvisible;
                }

                return GameButtonState.ClickableNormal;
            }
            if (button == CHANGE_PLAYER_NAME_BUTTON)
            {
                return GameButtonState.ClickableInvisible;
            }
            if (button == VIRTUAL_CURRENCY)
            {
                return GameButtonState.ClickableInvisible;
            }
            return base.GetButtonState(button);
        }

        /// <summary>
        /// Handles clicks by index. Every branch except confirm opens or leaves to another screen
        /// and removes banners. Confirm sends each selected card to the crib through the view-aware
        /// DoCribMove.
        /// </summary>
        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);
            if (button == MENU_BUTTON)
            {
                // The transition is started before saving, so the save records the state as it was
                // when the button was pressed.
                game.StartTransition(CribbageGame.MAIN_MENU_SCREEN_NAME);
                CribbageGame.Current.SaveState();
                RemoveBanners();
            }
            else if (button == VIRTUAL_CURRENCY)
            {
                purchaseDialog.ChildFadeIn();
                RemoveBanners();
            }
            else if (button == CHANGE_PLAYER_NAME_BUTTON)
            {
                avatarDialog.ChildPopIn();
                RemoveBanners();
            }
            else if (button == CONFIRM_CRIB_BUTTON)
            {
                // ToList takes a snapshot of the selected cards, so the loop does not enumerate
                // the hand while the crib moves below may change it.
                var cribCards = HumanPlayer.Cards.Where(s => s.Selected).ToList();

                foreach (Card card in cribCards)
                {
                    if (card.Selected)
                    {
                        // The index is looked up in the view's CardGroup, which is the human
                        // player, at each step. The second card's index therefore reflects the
                        // hand as left by the first discard. The matching view is found by card
                        // equality.
                        var move = new Move(PlacmentType.Hand, PlacmentType.Crib, playerDecks[0].CardGroup.Cards.IndexOf(card));
                        this.DoCribMove(move, playerDecks[0].Cards.FirstOrDefault(s => object.Equals(s.Card, card)));
                    }
                }
            }
            else if (button == INFO_BUTTON)
            {
                infoDialog.ChildFadeIn();
                RemoveBanners();
            }
        }

        /// <summary>
        /// Builds every card view for the given table and resets round results, the game-over timer
        /// and both animation lists. StartNewGame and LoadSettings call it, and most other methods
        /// here rely on the fields it creates.
        /// </summary>
        private void InitGame(Table table)
        {

            // Starts over the model's deck at the landscape cut position. RefreshBoard and
            // RefreshDeckPositions move it for portrait and for later phases.
            cutDeck = new CardGroupView(this, table.Deck)
            {
                Position = CardGroupView.LANDSCAPE_CUT_DECK,
            };
            cribDeck = new CardGroupView(this, table.Crib);
            // Both hands are PlayerView instances, which StartNewRound relies on when it casts
            // them to call NewRound.
            playerDecks = new[] {
                new PlayerView(this){Position = CardGroupView.LANDSCAPE_PLAYER1_DECK},
                new PlayerView(this){Position = CardGroupView.LANDSCAPE_PLAYER2_DECK}};
            playerDecks[0].CardGroup = table.Players[HUMAN_INDEX];
            playerDecks[0].AddCards(table.Players[HUMAN_INDEX].Cards.ToArray());
            playerDecks[1].CardGroup = table.Players[AI_INDEX];
            playerDecks[1].AddCards(table.Players[AI_INDEX].Cards.ToArray());
            tableDeck = new CardGroupView(this, table.TableCards)
            {
                Position = CardGroupView.LANDSCAPE_TABLE_DECK,
            };
            // Null results mean nothing has been counted yet; they are filled when the round
            // reaches counting.
            aiHandResult = null;
            playerHandResult = null;
            cribResult = null;
            gameOverTimer = 0;
            cardAnimations = new List<CardView>();
            textAnimations = new List<SceneLabel>();
        }

        /// <summary>
        /// Starts a fresh game. The model is reset first, then the views are rebuilt, the cut deck
        /// is spread for the cut, and the view state is set to Idle with the cut prompt showing.
        /// </summary>
        public override void StartNewGame()
        {
            // The base call comes first so InitGame builds its views over the Table as the base
            // leaves it.
            base.StartNewGame();
            InitGame(Table);
            cutDeck.Resfresh(IsLandscape);
            messageHelper.ShowMultiMessage(0, "GameModel/ChooseCutCard");
            // Idle is one of the two states in which RefreshBoard lays the cut deck out as a
            // spread for choosing a cut card.
            GameViewAnimationState = GameViewAnimationState.Idle;
            boardController.Clear();
            RefreshBoard();
            // CoinsHolder is initialised on every new game, whether it was just created here or
            // already existed.
            if (CoinsHolder == null)
            {
                CoinsHolder = new CoinsHolder();
            }
            CoinsHolder.Initialize();
        }

        /// <summary>
        /// Resets the view side for a new round after the model. Card views are cleared, the groups
        /// are rebound, counting results are dropped, and the view state is set to
        /// MoveCutDeckToTableDeck before DoNext is called at once.
        /// </summary>
        public override void StartNewRound()
        {
            base.StartNewRound();
            playedRoundOverAnimation = false;
            // Counted per round for ShowInterstitial's every-second-round check.
            roundOverAnimationCounter += 1;
            cutDeck.Cards.Clear();
            cribDeck.Cards.Clear();
            tableDeck.Cards.Clear();
            cardAnimations.Clear();

            cutDeck.CardGroup = Table.TableCards;
            cribDeck.CardGroup = Table.Crib;
            tableDeck.CardGroup = Table.TableCards;
            aiHandResult = null;
            playerHandResult = null;
            cribResult = null;

            (playerDecks[0] as PlayerView).NewRound();
            (playerDecks[1] as PlayerView).NewRound();

            messageHelper.Clear();
            // DoNext only acts on MoveCutDeckToTableDeck while the table is in MoveToCrib. In that
            // case it gathers the deck and moves on to DealCards straight away.
            GameViewAnimationState = GameViewAnimationState.MoveCutDeckToTableDeck;
            RefreshDeckPositions();
            DoNext();
            // The coin holder is reinitialised after DoNext, once per round.
            CoinsHolder.Initialize();

            ABTestHelper.SendABTestAnalytics();
        }

        /// <summary>
        /// Closes the round: the model first, then the current game data and the game-services
        /// settings are saved, and DoNext moves the counting forward if animations are already
        /// done.
        /// </summary>
        public override void EndRound()
        {
            base.EndRound();
            SaveSettings(AppSettingsManager.AppSettings.CurrentGameData);
            GameServicesHelper.Instance.SaveSettings();
            DoNext();
        }

        /// <summary>
        /// Places every card directly for the current orientation and view state, with no tweens.
        /// In-flight tweens, flying cards and floating labels are dropped, each group is laid out
        /// again, and CheckShowHandState moves an interrupted counting step forward. Any raised
        /// crib selection is raised again at the end.
        /// </summary>
        void RefreshBoard()
        {
            CribbageGame.CurrentTheme.Refresh(IsLandscape);
            // Removing all tweens first means no running tween can move a card after its position
            // is set below. A half-finished step therefore ends where RefreshBoard puts the card.
            Tweener.RemoveAll();
            boardController.Refresh();
            cutDeck.Clear();
            cribDeck.Clear();
            tableDeck.Clear();
            playerDecks[0].Clear();
            playerDecks[1].Clear();
            boardController.Refresh();
            textAnimations.Clear();
            cardAnimations.Clear();

            RefreshDeckPositions();
            if (IsLandscape)
            {
                // The cut deck is spread out only before and during the cut; after that it is one
                // stack with the crib beside it.
                if (GameViewAnimationState == GameViewAnimationState.BackCardToCutDeck || GameViewAnimationState == GameViewAnimationState.Idle)
                {
                    cutDeck.Position = CardGroupView.LANDSCAPE_CUT_DECK;
                    cutDeck.Resfresh(false);
                }
                else
                {
                    cutDeck.ResfreshOneDeck();
                    // Crib cards overlap by CARDS_CRIB_OVERLAP_SPACE per slot, the same spacing
                    // DoCribMove uses when it adds a discard.
                    for (int i = 0; i < cribDeck.Cards.Count; i++)
                    {
                        var card = cribDeck.Cards[i];
                        Vector2 pos = cribDeck.GetPositionForCrib(i, CardGroupView.CARDS_CRIB_OVERLAP_SPACE);
                        card.Position = pos;
                    }
                    // After the discard the turned card is shown and shifted right, as
                    // SetGameDeck placed it.
                    if (GameViewAnimationState > GameViewAnimationState.MoveToCrib)
                    {
                        cutDeck.Cards.Last().Refresh(cutDeck.Cards.Last().Card.IsFaceDown);
                        cutDeck.Cards.Last().Position += new Vector2(CardGroupView.CARDS_CRIB_OVERLAP_SPACE, 0);
                    }
                }
                tableDeck.Position = CardGroupView.LANDSCAPE_TABLE_DECK;
                tableDeck.ReverseResfresh(CardGroupView.CARDS_OVERLAP_SPACE, false);
                playerDecks[0].Position = CardGroupView.LANDSCAPE_PLAYER1_DECK;
                // Hand cards are spaced one card width plus CARDS_SPACE apart, matching the deal
                // and DoCribMove.
                playerDecks[0].Resfresh(CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE, false);
                playerDecks[1].Position = CardGroupView.LANDSCAPE_PLAYER2_DECK;
                playerDecks[1].Resfresh(CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE, false);
                // Called at the end of each branch so that a relayout during counting keeps the
                // count moving.
                CheckShowHandState();

            }
            else
            {
                // Portrait mirrors the landscape branch with portrait positions; the cut spread
                // uses Resfresh(true) here.
                if (GameViewAnimationState == GameViewAnimationState.BackCardToCutDeck || GameViewAnimationState == GameViewAnimationState.Idle)
                {
                    cutDeck.Position = CardGroupView.PORTRAIT_CUT_DECK;
                    cutDeck.Resfresh(true);
                }
                else
                {
                    cutDeck.ResfreshOneDeck();
                    for (int i = 0; i < cribDeck.Cards.Count; i++)
                    {
                        var card = cribDeck.Cards[i];
                        Vector2 pos = cribDeck.GetPositionForCrib(i, CardGroupView.CARDS_CRIB_OVERLAP_SPACE);
                        card.Position = pos;
                    }
                    if (GameViewAnimationState > GameViewAnimationState.MoveToCrib)
                    {
                        cutDeck.Cards.Last().Refresh(cutDeck.Cards.Last().Card.IsFaceDown);
                        cutDeck.Cards.Last().Position += new Vector2(CardGroupView.CARDS_CRIB_OVERLAP_SPACE, 0);
                    }
                }
                tableDeck.Position = CardGroupView.PORTRAIT_TABLE_DECK;
                tableDeck.ReverseResfresh(CardGroupView.CARDS_OVERLAP_SPACE, false);
                playerDecks[0].Position = CardGroupView.PORTRAIT_PLAYER1_DECK;
                playerDecks[0].Resfresh(CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE, false);
                playerDecks[1].Position = CardGroupView.PORTRAIT_PLAYER2_DECK;
                playerDecks[1].Resfresh(CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE, false);
                CheckShowHandState();

            }

            // During the discard the selected cards are lifted 30 units again, because the layout
            // above put them back in line.
            if (GameViewAnimationState == GameViewAnimationState.MoveToCrib)
            {
                foreach (var cardView in playerDecks[0].Cards)
                {
                    if (cardView.Card.Selected)
                    {
                        cardView.Position -= new Vector2(0, 30);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the case where the board is relaid out during ShowHand. If a score already
        /// reaches the winning score and CheckGameEnd reports the game over, nothing else happens.
        /// Otherwise a counting step that has already started is moved to the next one.
        /// </summary>
        private void CheckShowHandState()
        {
            if (HumanScore >= GameConst.WINNING_SCORE)
            {
                if (CheckGameEnd(HUMAN_INDEX))
                {
                    return;
                }
            }
            if (AIScore >= GameConst.WINNING_SCORE)
            {
                if (CheckGameEnd(AI_INDEX))
                {
                    return;
                }
            }


            // After a relayout, a counting step that has already started goes on to the next step,
            // so counting continues.
            if (GameViewAnimationState >= GameViewAnimationState.ShowHand)
            {
                if (GameViewAnimationState == GameViewAnimationState.ShowHand)
                {
                    if (Table.PlayerCribIndex == HUMAN_INDEX)
                    {
                        // Example: with the human owning the crib, ShowHand goes to
                        // StartCountHand2, so the AI hand is counted first, then the human hand,
                        // then the crib.
                        GameViewAnimationState = GameViewAnimationState.StartCountHand2;
                    }
                    else
                    {
                        GameViewAnimationState = GameViewAnimationState.StartCountHand1;
                    }
                }

                else if (GameViewAnimationState == GameViewAnimationState.CountHand1)
                {
                    if (Table.PlayerCribIndex == HUMAN_INDEX)
                    {
                        StartCribCounting();
                    }
                    else
                    {
                        GameViewAnimationState = GameViewAnimationState.StartCountHand2;
                    }
                }
                else if (GameViewAnimationState == GameViewAnimationState.CountHand2)
                {
                    if (Table.PlayerCribIndex == HUMAN_INDEX)
                    {
                        GameViewAnimationState = GameViewAnimationState.StartCountHand1;
                    }
                    else
                    {
                        StartCribCounting();
                    }
                }
            }
        }

        /// <summary>
        /// Starts the crib count. Both hands fly back to the deck, which fills cardAnimations, so
        /// UpdateShowHand waits for them and then for the StartCountCrib timer before CountCrib
        /// turns the crib into the owner's hand.
        /// </summary>
        private void StartCribCounting()
        {
            GameViewAnimationState = GameViewAnimationState.StartCountCrib;
            AnimatePlayerCard(0);
            AnimatePlayerCard(1);
        }

        /// <summary>
        /// Only the deck and crib positions depend on orientation here. RefreshBoard places the
        /// table and hands itself.
        /// </summary>
        void RefreshDeckPositions()
        {
            if (IsLandscape)
            {
                cutDeck.Position = CardGroupView.LANDSCAPE_CARDS_DECK;
                cribDeck.Position = CardGroupView.LANDSCAPE_CRIB_DECK;
            }
            else
            {
                cutDeck.Position = CardGroupView.PORTRAIT_CARDS_DECK;
                cribDeck.Position = CardGroupView.PORTRAIT_CRIB_DECK;

            }
        }


        /// <summary>
        /// Per-frame driver. Session time and analytics always run. Everything else, including
        /// tweens, the currency display, messages, the table state step and input, only runs while
        /// no dialog is active.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            ABTestHelper.IncreaseSessionTime((long)gameTime.ElapsedGameTime.TotalMilliseconds);
            if (DateTime.UtcNow > NextAnalyticsSend)
            {
                // Random.Next(0, 30) gives 0 to 29, and TimeSpan(0, 2, x) reads x as seconds. So
                // the next send is 2:00 to 2:29 from now; for example 17 gives 2 minutes 17
                // seconds.
                var seconds = new Random().Next(0, 30);
                ABTestHelper.SendABTestAnalytics();
                NextAnalyticsSend = DateTime.UtcNow + new TimeSpan(0, 2, seconds);
            }

            // While a dialog is open, the game logic, tweens and input below are paused; only
            // session time and analytics keep running.
            if (ActiveChild != null) return;

            // The popup ad check runs only after the active-dialog check, so it never fires over
            // another dialog.
            popupAdDialog.CheckIfPopupShouldBeShown(gameTime, false);

            // Tweens only advance here, after the dialog check, so every card and label tween
            // freezes while a dialog is open.
            Tweener.Update(gameTime);
            // Eases the displayed currency toward StartRoundCurrency by 10% of the gap each frame
            // and snaps once the gap is below 1. From a gap of 100 it goes 90, 81, 72.9 and so on;
            // it takes about 44 frames to get under 1.
            if (Math.Abs(StartRoundCurrency - EMATargetRundCurrency) < 1)
            {
                EMATargetRundCurrency = StartRoundCurrency;

                //Player has won a round, Reset the Coin Counter UI
                if (GameViewAnimationState == GameViewAnimationState.ShowingCoinAnimations)
                {
                    coinsHolderAnimEnd = true;
                }
            }
            else
                EMATargetRundCurrency += (StartRoundCurrency - EMATargetRundCurrency) * 0.1f;


            // Coins earned this round are left out of the button caption because CoinsHolder shows
            // them separately. Invariant culture keeps the thousands separator the same on every
            // device locale.
            DrawMode.Buttons[VIRTUAL_CURRENCY].Caption = 
                string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:N0}", 
                    (AppSettingsManager.AppSettings.Currency - RoundCurrency));

            // The board and messages advance by frame time before the state switch, so a message
            // that ends this frame no longer blocks AnimationsDone below.
            boardController.Update(gameTime.ElapsedGameTime);
            messageHelper.Update(gameTime.ElapsedGameTime);
            // Most table states just call DoNext whenever animations are done. DoNext checks the
            // view state itself, so calling it every idle frame only advances when a step is
            // ready. ShowHand has its own counting loop, and EndGame opens the result.
            switch (Table.TableState)
            {
                case TableState.ChoosePlayer:
                    {
                        // During the cut only the AI's turn advances by itself; the human cuts by
                        // tapping a card in ControlInput.
                        if (!HumanMove)
                        {
                            if (this.AnimationsDone())
                            {
                                this.DoNext();
                            }
                        }
                    }
                    break;
                case TableState.DealCards:
                    {
                        if (AnimationsDone())
                        {
                            DoNext();
                        }
                    }
                    break;
                // While the AI has to discard, DoNext makes its crib moves here. On the human's
                // turn the calls do nothing until the confirm button is used.
                case TableState.MoveToCrib:
                    {
                        if (AnimationsDone())
                        {
                            DoNext();
                        }

                    }
                    break;
                case TableState.SetGameDeck:
                    {
                        if (AnimationsDone())
                        {
                            DoNext();
                        }

                    }
                    break;
                case TableState.Play:
                    {
                        if (AnimationsDone())
                        {
                            DoNext();
                        }
                    }
                    break;
                case TableState.Got31Scores:
                    {
                        if (AnimationsDone())
                        {
                            DoNext();
                        }
                    }
                    break;
                case TableState.ShowHand:
                {
                    UpdateShowHand(gameTime);
                }
                break;
                case TableState.EndGame:
                    {

                        // The timer runs from the moment the table reaches EndGame; the result is
                        // only handled after at least one second and once animations have settled.
                        gameOverTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                        if (AnimationsDone() && gameOverTimer >= 1f)
                        {
                            var ready = true;
                            // A game that ends while the AI hand is being counted still finishes
                            // showing each AI scoring combination before the game-over dialog.
                            if (GameViewAnimationState == GameViewAnimationState.CountHand2 ||
                                GameViewAnimationState == GameViewAnimationState.StartCountHand2)
                            {
                                UpdateShowHand(gameTime);
                                // The AI counting step runs in the same frame. The dialog is held
                                // until the index has passed every AI combination.
                                if (showAIHandAnimScoreIndex < aiHandResult.Count)
                                {
                                    ready = false;
                                }
                            }
                            if (ActiveChild == null && ready)
                            {
                                // Second pass after a human win: the win particle effect and text
                                // play for more than 4 seconds before the dialog opens.
                                if (GameViewAnimationState == GameViewAnimationState.ShowingGameOverAnimation)
                                {
                                    gameOverAnimEffectTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                                    if (gameOverAnimEffectTimer > 4f)
                                    {
                                        gameOverDialog.EndRoundMode = false;
                                        gameOverDialog.PlayerHand = gamePlayerHandResult;
                                        gameOverDialog.OponentHand = gameAiHandResult;
                                        gameOverDialog.Crib = gameCribResult;
                                        gameOverDialog.ChildFadeIn();
                                        RemoveBanners();
                                        GameViewAnimationState = GameViewAnimationState.EndGame;
                                    }
                                }
                                else
                                {
                                    // First pass into the result: the game is marked finished and
                                    // the dialog gets the whole game's hand results rather than
                                    // the last round's.
                                    GameInProgress = false;

                                    gameOverDialog.HumanWin = Table.WinGamePlayer == HumanPlayer;
                                    gameOverDialog.EndRoundMode = false;
                                    gameOverDialog.PlayerHand = gamePlayerHandResult;
                                    gameOverDialog.OponentHand = gameAiHandResult;
                                    gameOverDialog.Crib = gameCribResult;

                                    // Only a human win gets the celebration step; a loss opens the
                                    // dialog at once.
                                    if (Table.WinGamePlayer == HumanPlayer)
                                    {
                                        GameViewAnimationState = GameViewAnimationState.ShowingGameOverAnimation;
                                        // The win particle effect starts at a fixed design point
                                        // near the top centre. The state change keeps the next
                                        // frames in the timed branch above.
                                        ParticleManager.Instance.TriggerEffectInstance(new Vector2(800, 60), "winanimation", 3f);
                                        gameOverAnimEffectTimer = 0f;
                                        RemoveBanners();
                                    }
                                    else
                                    {
                                        gameOverDialog.ChildFadeIn();
                                        RemoveBanners();
                                        GameViewAnimationState = GameViewAnimationState.EndGame;
                                    }
                                }

                            }
                        }

                    }
                    break;
            }
            ControlInput();
            ParticleManager.Instance.Update(gameTime);
        }

        /// <summary>
        /// Round-end path with the score dialog: the dialog fades in once the interstitial is
        /// closed or skipped.
        /// </summary>
        void ShowInterstitial()
        {
            ShowInterstitial(()=> gameOverDialog.ChildFadeIn());
        }

        /// <summary>
        /// Round-end path without the score dialog: the next round starts once the interstitial is
        /// closed or skipped.
        /// </summary>
        void ShowInterstitialWithoutRoundOverDialog()
        {
            ShowInterstitial(StartNewRound);
        }

        /// <summary>
        /// Runs onFinished exactly once per round. playedRoundOverAnimation blocks repeat calls
        /// from later frames and is reset by StartNewRound. With remove-ads bought, the callback
        /// runs with no ad.
        /// </summary>
        void ShowInterstitial(Action onFinished)
        {
            // Update keeps calling the round-end step every idle frame, so without this return the
            // dialog or next round would be triggered again each frame.
            if (playedRoundOverAnimation)
            {
                return;
            }

            playedRoundOverAnimation = true;
            if (MainActivity.Current.RemoveAdsProduct.Purchased)
            {
                onFinished();
                return;
            }

            // StartNewRound adds 1 to the counter. When it reaches 1, it is set to -1, so the next
            // round starts at 0 and the round after at 1 again: an ad is tried every second round.
            // If no interstitial is loaded, the turn is still used up and the callback runs at
            // once.
            if (roundOverAnimationCounter + 1 == PLAY_AD_EVERY)
            {
                roundOverAnimationCounter = -1;
                if (AdManager.Instance.InterstitialAdController.IsInterstitialAvailable())
                {
                    DraronorAnalytics.Instance.InterstitialAd.OnInterstitialEvent(RoundOverAdName, "AdStart");
                    // The game does not continue until the ad is closed, because onFinished is
                    // only called from the close callback.
                    AdManager.Instance.InterstitialAdController.ShowInterstitial(onInterstitialAdClosed: _ =>
                    {
                        DraronorAnalytics.Instance.InterstitialAd.OnInterstitialEvent(RoundOverAdName, "AdEnd_Success");
                        onFinished();
                    });
                    return;
                }
                // The not-available event is recorded and the code falls through, so the round
                // still continues without an ad.
                DraronorAnalytics.Instance.InterstitialAd.OnInterstitialEvent(RoundOverAdName, "AdNotAvailable");
            }
            onFinished();
        }

        

        /// <summary>
        /// Counting order: the hand of the player without the crib, then the crib owner's hand,
        /// then the crib. The Start* states score and show the total; the Count* states play one
        /// scoring combination per pass, each after the previous tilt animation has finished.
        /// </summary>
        private void UpdateShowHand(GameTime gameTime)
        {
            // The first idle frame of TableState.ShowHand still has the Play view state from
            // pegging. It switches to ShowHand once and closes the round through EndRound before
            // any counting.
            if (AnimationsDone() && GameViewAnimationState == GameViewAnimationState.Play)
            {
                GameViewAnimationState = GameViewAnimationState.ShowHand;
                EndRound();
            }
            else if (AnimationsDone())
            {
                if (GameViewAnimationState == GameViewAnimationState.StartCountHand1)
                {
                    // The hand is scored and rebuilt before the index is reset, so the tilt steps
                    // walk the list that was just scored.
                    CountHandCards(HUMAN_INDEX);
                    // The per-combination index is reset here so the tilt steps start from the
                    // first result each time a hand is counted.
                    showPlayerHandAnimScoreIndex = 0;
                    // The total in the message is computed from the same result list the tilt
                    // steps go through, so the number matches the sum of the combinations shown.
                    messageHelper.ShowMultiMessage(0,
                        string.Format(game.GetResourceString("GameModel/PointsForHand"), Table.ScoreCalculator.GetScoreFromMoveResults(playerHandResult)));
                    GameViewAnimationState = GameViewAnimationState.CountHand1;
                }
                else if (GameViewAnimationState == GameViewAnimationState.CountHand1)
                {
                    if (showPlayerHandAnimScoreIndex < playerHandResult.Count)
                    {
                        var cards = playerDecks[0].Cards.ToList();
                        // The cut card joins the hand so combinations that use it can tilt it too.
                        cards.Add(cutDeck.Cards.Last());
                        ShowScoreCardTiltAnimation(playerHandResult[showPlayerHandAnimScoreIndex], cards);
                        this.ShowMessageForSingleResult(playerHandResult[showPlayerHandAnimScoreIndex]);
                        showPlayerHandAnimScoreIndex++;
                    }
                    else
                    {
                        // After the last combination the state stays CountHand1. Nothing in this
                        // method leaves it: a tap that calls DoNext, or CheckShowHandState during
                        // a relayout, moves on to the next count.
                        CheckGameEnd(HumanPlayer.Index);
                    }
                }
                else if (GameViewAnimationState == GameViewAnimationState.StartCountHand2)
                {
                    CountHandCards(AI_INDEX);
                    showAIHandAnimScoreIndex = 0;
                    messageHelper.ShowMultiMessage(1,
                        String.Format(game.GetResourceString("GameModel/PointsForHand"), Table.ScoreCalculator.GetScoreFromMoveResults(aiHandResult)));
                    GameViewAnimationState = GameViewAnimationState.CountHand2;
                }
                else if (GameViewAnimationState == GameViewAnimationState.CountHand2)
                {
                    // The AI's combinations are tilted one per idle pass like the human's, but
                    // with no fly message and no sound.
                    if (showAIHandAnimScoreIndex < aiHandResult.Count)
                    {
                        var cards = playerDecks[1].Cards.ToList();
                        cards.Add(cutDeck.Cards.Last());
                        ShowScoreCardTiltAnimation(aiHandResult[showAIHandAnimScoreIndex], cards);

                        showAIHandAnimScoreIndex++;
                    }
                    else
                    {
                        CheckGameEnd(AiPlayer.Index);
                    }
                }
                else if (GameViewAnimationState == GameViewAnimationState.StartCountCrib)
                {
                    // Waits a little over a second after the hand cards fly back to the deck
                    // before the crib is turned into the owner's hand.
                    cribCountTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (cribCountTimer > 1f)
                    {
                        cribCountTimer = 0;
                        // CountCrib replaces the owner's hand with the crib cards and scores them;
                        // the tilt steps then use the owner's hand view.
                        CountCrib(Table.PlayerCribIndex);
                        showCribIndex = 0;
                        // The crib message is shown at the crib owner's position, so the AI's crib
                        // total appears on the AI's side.
                        messageHelper.ShowMultiMessage(Table.PlayerCribIndex,
                            String.Format(game.GetResourceString("GameModel/PointsForCrib"), Table.ScoreCalculator.GetScoreFromMoveResults(cribResult)));
                        GameViewAnimationState = GameViewAnimationState.CountCrib;
                    }
                }
                else if (GameViewAnimationState == GameViewAnimationState.CountCrib)
                {
                    if (showCribIndex < cribResult.Count)
                    {
                        var cribCards = playerDecks[Table.PlayerCribIndex].Cards.ToList();
                        cribCards.Add(cutDeck.Cards.Last());
                        // The cut card is added here too, so combinations that use it can tilt it
                        // together with the crib cards.
                        ShowScoreCardTiltAnimation(cribResult[showCribIndex], cribCards);
                        // The AI crib tilts its cards but shows no fly message, the same as the AI
                        // hand.
                        if (IsHumanIndex(Table.PlayerCribIndex))
                        {
                            this.ShowMessageForSingleResult(cribResult[showCribIndex]);
                        }
                        showCribIndex++;

                    }
                    else
                    {
                        CheckGameEnd(Table.PlayerCribIndex);
                    }
                }
                else if (GameViewAnimationState == GameViewAnimationState.EndRound)
                {
                    // Checks both players, human first; true from either means the game is over,
                    // and the round-end flow is skipped.
                    var gameEnded = CheckGameEnd(HumanPlayer.Index) || CheckGameEnd(AiPlayer.Index);
                    if (!gameEnded)
                    {
                        // The score dialog path opens the dialog after the interstitial. The other
                        // path animates the coins and starts the next round after the
                        // interstitial.
                        if (AppSettingsManager.AppSettings.ShowScoreDialog)
                        {
                            // In round mode the dialog gets this round's three results and who
                            // owned the crib, unlike the game-over mode, which gets the whole
                            // game's results.
                            gameOverDialog.HumanCrib = Table.PlayerCribIndex == HUMAN_INDEX;
                            gameOverDialog.EndRoundMode = true;
                            gameOverDialog.PlayerHand = playerHandResult;
                            gameOverDialog.OponentHand = aiHandResult;
                            gameOverDialog.Crib = cribResult;
                            ShowInterstitial();
                            RemoveBanners();
                        }
                        else
                        {
                            GameViewAnimationState = GameViewAnimationState.ShowingCoinAnimations;
                            StartCoinShowingAnimation();
                        }

                    }
                }
                else if (GameViewAnimationState == GameViewAnimationState.ShowingCoinAnimations)
                {
                    // The outer AnimationsDone check is already true here; the extra condition is
                    // the currency easing in Update, which sets coinsHolderAnimEnd once the
                    // display has caught up.
                    if (AnimationsDone() && coinsHolderAnimEnd)
                    {
                        // ShowInterstitial's guard makes sure the next round is started only once,
                        // even though this branch runs on every idle frame until then.
                        ShowInterstitialWithoutRoundOverDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Draws the screen in layers: board, profile circle, cut-phase dim, flying cards and
        /// labels, card groups, crib-selection dim with the chosen cards, messages, coin or win
        /// dim, round score, buttons, currency button, particles and finally the win text. Later
        /// layers cover earlier ones, so reordering changes what stays visible.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            // Banners are hidden during the cut, the game over state, while two crib cards are
            // chosen, and while a dialog is open. They are only removed when going from shown to
            // hidden, not every frame.
            var disableBanners = Table.TableState == TableState.ChoosePlayer || Table.TableState == TableState.DealCards || Table.TableState == TableState.EndGame || PlayerSelectedTwoCribCards || ActiveChild != null;
            if (disableBanners != DisableBanners)
            {
                if (disableBanners)
                {
                    RemoveBanners();
                }
                DisableBanners = disableBanners;
            }

            // The landscape and portrait drawers paint only the table background, avatars, names
            // and scores; cards are drawn below for both layouts.
            if (IsLandscape)
            {
                DrawLandscape();
            }
            else
            {
                DrawPortrait();
            }

            boardController.Draw(batch);
            // The profile button is invisible, so its circle is drawn here at the button's current
            // center, which OnResize may have moved.
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/humacircle"),
                DrawMode.Buttons[CHANGE_PLAYER_NAME_BUTTON].Center, Color.White);
            // Dims the board behind the cut deck; the cut deck is drawn after this so it stays
            // bright.
            if (Table.TableState == TableState.ChoosePlayer)
            {
                batch.DrawWholeGameScreenRectangle(CribbageGame.Current, DrawMode, Color.Black * 0.75f);
            }
            // Flying cards are drawn before the card groups, so cards still in a group stay on top
            // of cards returning to the deck.
            for (int i = 0; i < cardAnimations.Count; i++)
            {
                var cardView = cardAnimations[i];
                cardView.Draw(batch);
            }
            for (int i = 0; i < textAnimations.Count; i++)
            {
                var labelView = textAnimations[i];
                labelView.Draw(batch);
            }
            // The cut deck is drawn after the ChoosePlayer dim, so the spread stays bright during
            // the cut.
            cutDeck.Draw(batch);
            cribDeck.Draw(batch);
            tableDeck.Draw(batch);
            foreach (CardGroupView playerDeck in playerDecks)
                playerDeck.Draw(batch);

            // Dims everything drawn so far and redraws only the two selected cards on top, so the
            // choice stands out while the confirm button is shown.
            if (PlayerSelectedTwoCribCards)
            {
                batch.DrawWholeGameScreenRectangle(game, DrawMode, Color.Black * 0.75f);

                foreach (var card in playerDecks[0].Cards)
                {
                    if (card.Card.Selected)
                    {
                        card.Draw(batch);
                    }
                }
            }

            // Messages are hidden while a dialog is open and are shifted by the same banner offset
            // DrawLandscape uses for the board.
            if (ActiveChild == null)
            {
                batch.SaveContext();
                batch.TranslateContext(new Vector2(CardGroupView.BANNER_OFFSET, 0));
                messageHelper.Draw(batch);
                batch.RestoreContext();
            }

            // A darker overlay than the selection dim sits over the board while coins fly or the
            // win effect plays. The coin holder, buttons and win text are drawn after it and stay
            // bright.
            if (GameViewAnimationState == GameViewAnimationState.ShowingCoinAnimations || GameViewAnimationState == GameViewAnimationState.ShowingGameOverAnimation)
            {
                batch.DrawWholeGameScreenRectangle(game, DrawMode, Color.Black * 0.85f);
            }

            DrawRoundScore();

            // DrawAllButtons takes each button's state from GetButtonState, so the confirm button
            // appears only with two raised cards. The currency button is then drawn separately
            // with the dialog fade.
            DrawAllButtons();

            float opacity = 1;
            // Buttons fade out as a dialog fades in, using the dialog's transition value from 0 to
            // 1.
            if (ActiveChild != null)
            {
                opacity = 1 - ActiveChild.GetChildTransitionValue();
            }

            // The currency button is drawn as ClickableNormal even though GetButtonState reports
            // it as invisible, so its caption with the coin total is always painted here.
            DrawButtonsGroup(opacity, GameButtonState.ClickableNormal, VIRTUAL_CURRENCY);

            if (ActiveChild == null)
            {
                // Particles are hidden while a dialog is open; they are drawn in the current
                // DrawMode with no scale or offset.
                ParticleManager.Instance.Draw(batch, DrawMode, Vector2.One, Vector2.Zero);
            }

            // The win text sits in a centred 800 wide box in either layout, drawn above everything
            // else while the win effect runs.
            if (GameViewAnimationState == GameViewAnimationState.ShowingGameOverAnimation)
            {
                if (IsLandscape)
                {
                    batch.DrawWrappedString(game.GetResourceString("GameOverDialog/Congratulations"),
                     new Rectangle(400, 380, 800, 120),
                     FontMode.Center,
                     VerticalAlign.Center,
                     Color.White, false, AssetHelper.GetBMFont("fonts/fradm60stroke"));
                    batch.DrawWrappedString(game.GetResourceString("GameOverDialog/ContentWin"),
                        new Rectangle(400, 580, 800, 120),
                        FontMode.Center,
                        VerticalAlign.Center,
                        Color.White, false, AssetHelper.GetBMFont("fonts/fradm60stroke"));
                }
                else
                {
                    batch.DrawWrappedString(game.GetResourceString("GameOverDialog/Congratulations"),
                    new Rectangle(80, 700, 800, 120),
                    FontMode.Center,
                    VerticalAlign.Center,
                    Color.White, false, AssetHelper.GetBMFont("fonts/fradm60stroke"));
                    batch.DrawWrappedString(game.GetResourceString("GameOverDialog/ContentWin"),
                        new Rectangle(80, 900, 800, 120),
                        FontMode.Center,
                        VerticalAlign.Center,
                        Color.White, false, AssetHelper.GetBMFont("fonts/fradm60stroke"));
                }
            }
        }

        /// <summary>
        /// Reacts only to the first touch point and only when it is released, so one tap gives one
        /// action.
        /// </summary>
        private void ControlInput()
        {
            // Only the first touch is read, and only on release, so a drag ends as one tap at the
            // point where the finger lifts.
            TouchCollection touches = GetTrueTouchState();
            if (touches.Count > 0)
            {
                var location = touches[0];
                TouchLocationState state = location.State;
                if (state == TouchLocationState.Released)
                {
                        switch (Table.TableState)
                        {
                            // During the cut the tapped card in the spread deck is taken by model
                            // index from the deck, and the cut prompt is cleared.
                            case TableState.ChoosePlayer:
                                {
                                    if (HumanMove && AnimationsDone())
                                    {
                                        CardView cardView = cutDeck.GetClickedCard(location.Position);
                                        if (cardView != null)
                                        {
                                            var move = new Move(PlacmentType.Deck, PlacmentType.Hand, cutDeck.CardGroup.Cards.IndexOf(cardView.Card));
                                            this.DoCutMove(move, cardView);
                                            messageHelper.Clear();
                                        }
                                    }
                                }
                                break;
                            case TableState.MoveToCrib:
                                {
                                    if (HumanMove)
                                    {
                                        // Taps are also accepted while cards are still moving if
                                        // one is already selected, so a selection can be changed
                                        // during the lift animation. A card that is itself moving
                                        // is ignored.
                                        if (AnimationsDone() || HumanPlayer.Cards.Count(s => s.Selected) > 0)
                                        {
                                            // The tap is matched against the human's hand view
                                            // only; taps elsewhere are ignored.
                                            var cardView = playerDecks[0].GetClickedCard(location.Position);
                                            if (cardView != null && cardView.MoveTween == null)
                                            {
                                                if (!cardView.Card.Selected)
                                                {
                                                    // At most two cards can be raised. A third tap on an
                                                    // unselected card only repeats the confirm message.
                                                    if (HumanPlayer.Cards.Count(s => s.Selected) < 2)
                                                    {
                                                        // Selected cards sit 30 units higher; RefreshBoard
                                                        // applies the same offset again after a relayout.
                                                        cardView.Move(cardView.Position - new Vector2(0, 30), 0.5f);
                                                        cardView.Card.Select();
                                                    }
                                                    // Shown after each selecting tap once two are
                                                    // raised, including the tap that raised the second
                                                    // card.
                                                    if (PlayerSelectedTwoCribCards)
                                                    {
                                                        messageHelper.ShowCustomMessage(0, game.GetResourceString("GameModel/ConfirmCrib"));
                                                    }
                                                }
                                                else
                                                {
                                                    // Deselecting from two selected cards brings back
                                                    // the choose-cards prompt in place of the confirm
                                                    // prompt.
                                                    if (PlayerSelectedTwoCribCards)
                                                    {
                                                        messageHelper.
                                                            ShowMultiMessage(0, IsHumanIndex(Table.PlayerCribIndex) ? "GameModel/ChooseTwoCards" : "GameModel/ChooseTwoCardsOponent");
                                                    }
                                                    // Lowering reverses the 30 unit lift over the same
                                                    // 0.5 seconds, and the card is deselected in the
                                                    // model.
                                                    cardView.Move(cardView.Position + new Vector2(0, 30), 0.5f);
                                                    cardView.Card.Deselect();

                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case TableState.Play:
                                {
                                    // Cards can only be played on the human's turn once everything
                                    // has settled, so a card cannot be played while another is
                                    // still moving to the table.
                                    if (HumanMove && AnimationsDone())
                                    {
                                        var cardView = playerDecks[0].GetClickedCard(location.Position);
                                        if (cardView != null)
                                        {
                                            // Allowed moves are recomputed from the current table
                                            // before the check, so the check uses the current
                                            // count.
                                            HumanPlayer.UpdateAllowedMoves(Table);
                                            // A card can only be played when its index in the hand
                                            // is among the allowed moves; anything else, such as
                                            // going over 31, is ignored.
                                            if (HumanPlayer.AllowedMoves.Any(s => s.SourceIndex == playerDecks[0].CardGroup.Cards.IndexOf(cardView.Card)))
                                            {
                                                messageHelper.Clear();
                                                // The move uses the card's index in the model hand;
                                                // DoTableMove then moves the matching view.
                                                var move = new Move(PlacmentType.Hand, PlacmentType.Table, playerDecks[0].CardGroup.Cards.IndexOf(cardView.Card));
                                                this.DoTableMove(move, cardView);
                                            }
                                        }
                                    }
                                }
                                break;
                            // In counting, a tap either advances to the next step or, while tilts
                            // are running, skips the rest of the current count.
                            case TableState.ShowHand:
                                {
                                    var needProcess =true;

                                    // A tap after someone has reached the winning score goes to
                                    // the game end and does not move the count forward.
                                    if (HumanScore >= GameConst.WINNING_SCORE)
                                    {
                                        if (CheckGameEnd(HUMAN_INDEX))
                                        {
                                            needProcess = false;
                                        }
                                    }
                                    if (AIScore >= GameConst.WINNING_SCORE)
                                    {
                                        if (CheckGameEnd(AI_INDEX))
                                        {
                                            needProcess = false;
                                        }
                                    }
                                    if (needProcess)
                                    {
                                        if (AnimationsDone())
                                        {
                                            this.DoNext();
                                        }
                                        else
                                        {
                                            // Example: three combinations in the human hand with
                                            // the AI's crib, tap during the second tilt. The index
                                            // jumps to 3, the state goes to StartCountHand2, and
                                            // Tweener.StopAll ends the running tilt so the AI hand
                                            // can start.
                                            if (GameViewAnimationState == GameViewAnimationState.CountHand1)
                                            {
                                                showPlayerHandAnimScoreIndex = playerHandResult.Count;
                                                if (Table.PlayerCribIndex == HUMAN_INDEX)
                                                {
                                                    StartCribCounting();
                                                }
                                                else
                                                {
                                                    GameViewAnimationState = GameViewAnimationState.StartCountHand2;
                                                }
                                            }
                                            else if (GameViewAnimationState == GameViewAnimationState.CountHand2)
                                            {
                                                showAIHandAnimScoreIndex = aiHandResult.Count;
                                                if (Table.PlayerCribIndex == HUMAN_INDEX)
                                                {
                                                    GameViewAnimationState = GameViewAnimationState.StartCountHand1;
                                                }
                                                else
                                                {
                                                    StartCribCounting();
                                                }
                                            }
                                            else if (GameViewAnimationState == GameViewAnimationState.CountCrib)
                                            {
                                                // Skipping the crib leaves the state in CountCrib;
                                                // the next DoNext moves it to EndRound.
                                                showCribIndex = cribResult.Count;
                                            }

                                            // Stopping the tweens lets AnimationsDone become true
                                            // on a later frame, so the next step can run without
                                            // waiting for the tilts.
                                            Tweener.StopAll();
                                        }
                                    }
                                }
                                break;
                        }
                }
            }
        }

        /// <summary>
        /// Landscape board. Everything is shifted right by BANNER_OFFSET through the batch context,
        /// and the top bar is also snapped to the top edge. The state saved at the start is
        /// restored at the end so later layers are not shifted.
        /// </summary>
        public void DrawLandscape()
        {
            batch.SaveContext();
            batch.TranslateContext(new Vector2(CardGroupView.BANNER_OFFSET, 0));
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/topbar"),
                new Vector2(800, 44).SnapToTopDrawMode(LandscapeMode), Color.White);

            //Table back
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/table"),
                 new Vector2(800, 500), Color.White);
            //Table score
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/tablescore"), new Vector2(800, 660), Color.White);
            //Crib back
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/cribdeck"), new Vector2(1130, 500), Color.White);
            //Dealer back
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/carddeck"), new Vector2(500, 500), Color.White);

            //Player avatar
            var tex = AssetHelper.GetTexture("avatars/avatar" + AppSettingsManager.AppSettings.AvatarIndex);
            // Avatars are drawn into 164 by 164 boxes, the human at the bottom left and the
            // computer at the top left, matching the score boxes beside them.
            batch.Draw(tex, new Rectangle(10, 720, 164, 164), tex.Bounds, Color.White);
            tex = AssetHelper.GetTexture("avatars/computer");
            batch.Draw(tex, new Rectangle(10, 140, 164, 164), tex.Bounds, Color.White);

            //Player circle
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/playercircle"), new Vector2(90, 222), Color.White);
            //Player score
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/playerscore"), new Vector2(235, 260), Color.White);
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/playerscore"), new Vector2(235, 840), Color.White);
            //Score and label text
            var humanScore = HumanScore;
            var aiScore = AIScore;
            // The name comes from the shared settings, while the opponent's name is a resource
            // string, so it follows the game's language.
            var playerName = AppSettingsManager.DraronorSettings.PlayerName;
            var opponentName = game.GetResourceString("ComputerName");
            // Scores can go past the winning score in the model but are shown clamped to 0 to
            // WINNING_SCORE.
            batch.DrawWrappedString(MathHelper.Clamp(humanScore, 0, GameConst.WINNING_SCORE).ToString(), new Rectangle(190, 818, 94, 41),
                FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(MathHelper.Clamp(aiScore, 0, GameConst.WINNING_SCORE).ToString(), new Rectangle(190, 238, 94, 41),
                FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));


            batch.DrawWrappedString(playerName, new Rectangle(178, 768, 160, 36),
                FontMode.LeftJustify, VerticalAlign.Center, new Color(223, 207, 193), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(opponentName, new Rectangle(175, 188, 160, 36),
                FontMode.LeftJustify, VerticalAlign.Center, new Color(223, 207, 193), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            //Table score
            var score = Table.Value;
            batch.DrawWrappedString(score.ToString(), new Rectangle(720, 605, 160, 42),
                FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.RestoreContext();
        }

        /// <summary>
        /// Starts the coin sequence after a round when the score dialog is off. The coin holder
        /// moves to the currency button, and a delayed call starts the currency easing in Update
        /// and the coin burst.
        /// </summary>
        public void StartCoinShowingAnimation()
        {
            // Coins fly to the currency button. After one second the target amount is set, which
            // starts the easing in Update, and coins burst from just left of the button.
            CoinsHolder.MoveTo(new Vector2(DrawMode.Buttons[VIRTUAL_CURRENCY].Center.X, DrawMode.Buttons[VIRTUAL_CURRENCY].Center.Y));

            coinsHolderAnimEnd = false;
            Tweener.DelayCall(1f, () =>
            {
                // Setting the target to the saved currency total is what starts Update's easing.
                // Its gap then drives coinsHolderAnimEnd, which the round-end step waits for.
                StartRoundCurrency = AppSettingsManager.AppSettings.Currency;
                coinsHolderAnimEnd = false;
                // The burst takes its X from the button's current center and its Y from the
                // button's design center, then snaps the point to the right edge. The small third
                // argument is passed as is.
                ParticleManager.Instance.TriggerEffectInstance(new Vector2(DrawMode.Buttons[VIRTUAL_CURRENCY].Center.X - 75, DrawMode.Buttons[VIRTUAL_CURRENCY].OrigCenter.Y).SnapToRightDrawMode(DrawMode), "blowcoins", 0.05f);
            });
        }

        /// <summary>
        /// The coin holder is placed 75 units under the currency button on every frame, so it
        /// follows the button after a resize. It shows this round's earned coins and is hidden
        /// while a dialog is open.
        /// </summary>
        public void DrawRoundScore()
        {
            if (ActiveChild == null)
            {
                CoinsHolder.Position = new Vector2(DrawMode.Buttons[VIRTUAL_CURRENCY].Center.X, DrawMode.Buttons[VIRTUAL_CURRENCY].Center.Y + 75);
                CoinsHolder.RoundScoreNode.Text = RoundCurrency.ToString();
                CoinsHolder.Draw(batch);


            }
        }
        /// <summary>
        /// Portrait board in design coordinates with no banner translation. Unlike landscape, the
        /// profile circle is drawn here as well as in Draw.
        /// </summary>
        public void DrawPortrait()
        {
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/portrait/topbar"),
                new Vector2(480, 44).SnapToTopDrawMode(portraitMode), Color.White);
            // Only background styles above 2 have a separate portrait bottom image.
            if (AppSettingsManager.AppSettings.BackgroundStyleIndex > 2)
            {
                var backgroundTex = AssetHelper.GetTexture(string.Format("backgrounds/portrait/background{0}_bottom", AppSettingsManager.AppSettings.BackgroundStyleIndex));
                // Stretches the bottom background sideways so it also covers the padding on both
                // sides. For example a 960 wide texture with 40 padding per side is scaled by (80
                // + 960) / 960, about 1.083.
                float scaleFactor = (Math.Abs(portraitMode.PaddingWidth * 2f) + backgroundTex.Width) / backgroundTex.Width;
                batch.Draw(backgroundTex, new Vector2(0, 1600 - backgroundTex.Height).SnapToLeftBottomDrawMode(portraitMode), null,
                    Color.White, 0, Vector2.Zero, new Vector2(scaleFactor, 1), SpriteEffects.None, 0);

            }
            //Table back
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/table"),
                 new Vector2(350, 880), Color.White);
            //Table score
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/tablescore"),
                 new Vector2(350, 1045), Color.White);
            //Crib back
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/cribdeck"), new Vector2(619, 880), Color.White);
            //Dealer back
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/carddeck"), new Vector2(109, 880), Color.White);

            //Player avatar
            var tex = AssetHelper.GetTexture("avatars/avatar" + AppSettingsManager.AppSettings.AvatarIndex);
            batch.Draw(tex, new Rectangle(5, 1108, 164, 164), tex.Bounds, Color.White);
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/humacircle"), new Vector2(87, 1190), Color.White);

            //Opponent avatar
            tex = AssetHelper.GetTexture("avatars/computer");
            batch.Draw(tex, new Rectangle(5, 198, 164, 164), tex.Bounds, Color.White);

            //Player circle
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/playercircle"), new Vector2(87, 280), Color.White);
            //Player score
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/portrait/playerscore"), new Vector2(225, 240), Color.White);
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/portrait/playerscore"), new Vector2(225, 1145), Color.White);
            //Score and label text
            var humanScore = HumanScore;
            var aiScore = AIScore;
            var playerName = AppSettingsManager.DraronorSettings.PlayerName;
            var opponentName = game.GetResourceString("ComputerName");
            // Scores are clamped to the range 0 to WINNING_SCORE for display, as in landscape.
            batch.DrawWrappedString(MathHelper.Clamp(humanScore, 0, GameConst.WINNING_SCORE).ToString(), new Rectangle(177, 1123, 94, 41),
                FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(MathHelper.Clamp(aiScore, 0, GameConst.WINNING_SCORE).ToString(), new Rectangle(177, 218, 94, 41),
                FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));


            batch.DrawWrappedString(playerName, new Rectangle(180, 1178, 150, 60),
                FontMode.LeftJustify, VerticalAlign.Center, new Color(223, 207, 193), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            batch.DrawWrappedString(opponentName, new Rectangle(180, 268, 150, 60),
                FontMode.LeftJustify, VerticalAlign.Center, new Color(223, 207, 193), false, AssetHelper.GetBMFont("fonts/fradm40white"));
            //Table score
            var score = Table.Value;
            batch.DrawWrappedString(score.ToString(), new Rectangle(270, 990, 160, 42),
                FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm40white"));
        }

        /// <summary>
        /// Moves the game one step forward. Update calls it each frame once animations are done,
        /// and taps call it as well. Each branch checks the current view state so repeated calls
        /// only advance when that step's work is finished.
        /// </summary>
        public void DoNext()
        {
            // DoNext's branches are keyed first by table state and then by view state, and each
            // only acts when its step's preconditions hold.
            if (Table.TableState == TableState.ChoosePlayer)
            {
                // The AI chooses its cut card with the human's cut card as input, so the human
                // always cuts first.
                var move = AiPlayer.GetStartMove(HumanPlayer.Cards.First());
                // The deck view's index must match the model's deck index for this lookup to find
                // the card the AI chose.
                DoCutMove(move, cutDeck.Cards[move.SourceIndex]);
                // If the cut did not leave ChoosePlayer (for example a tie), the cut is played again.
                if (Table.TableState != TableState.ChoosePlayer)
                {
                    GameViewAnimationState = GameViewAnimationState.BackCardToCutDeck;
                }
            }
            else if (Table.TableState == TableState.DealCards)
            {
                if (GameViewAnimationState == GameViewAnimationState.BackCardToCutDeck)
                {
                    // The deal happens in the model here, while the cut cards are still shown in
                    // the hands; the views only follow in the MoveToCrib step.
                    Table.DealCards();
                    // The winner of the cut becomes the current player, and the prompt says who
                    // won it.
                    if (Table.CurrentPlayerIndex == HUMAN_INDEX)
                    {
                        messageHelper.ShowMultiMessage(0, "GameModel/YouWinCut");
                    }
                    else
                    {
                        messageHelper.ShowMultiMessage(0, "GameModel/OpenentWinCut");
                    }
                    // The cut cards go back into the deck before the deck moves and the deal
                    // starts.
                    BackCardToCutDeck();
                    GameViewAnimationState = GameViewAnimationState.MoveCutDeckToTableDeck;
                }
            }
            else if (Table.TableState == TableState.MoveToCrib)
            {
                if (GameViewAnimationState == GameViewAnimationState.MoveCutDeckToTableDeck)
                {
                    RefreshDeckPositions();
                    // The whole deck moves together to the deck position before the deal begins.
                    MoveCardsToTableDeck();
                    GameViewAnimationState = GameViewAnimationState.DealCards;
                }
                else if (GameViewAnimationState == GameViewAnimationState.DealCards)
                {
                    var deckPosition = cutDeck.Position;
                    // A new view is built on Table.Deck because DealCards has changed the model's
                    // deck; the old position is kept so the deal starts from where the deck stands
                    // now.
                    cutDeck = new CardGroupView(this, Table.Deck)
                    {
                        Position = deckPosition,
                    };
                    RefreshDeckPositions();

                    cutDeck.ResfreshOneDeck();

                    // Both hand views are rebuilt from the model's dealt cards; Table.Players and
                    // playerDecks share their indices.
                    for (int i = 0; i < Table.Players.Count; i++)
                    {
                        var player = Table.Players[i];
                        playerDecks[i].Cards.Clear();
                        playerDecks[i].CardGroup = player;
                        playerDecks[i].AddCards(player.Cards.ToArray());
                    }

                    foreach (var cardGroupView in playerDecks)
                    {
                        for (int i = 0; i < cardGroupView.Cards.Count; i++)
                        {
                            var card = cardGroupView.Cards[i];
                            // Each dealt card starts on the deck, drawn face down, and is dealt to
                            // its slot.
                            card.Position = cutDeck.Position;
                            card.IsFlipped = false;
                            card.Refresh(true);

                            if (!card.Card.IsFaceDown)
                            {
                                // Each card leaves the deck 0.2 s after the previous one (card 3
                                // waits 0.6 s). Face-up cards flip when they arrive; hidden cards
                                // stay face down.
                                card.Move(cardGroupView.GetPositionForIndexInDeck(i, CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE), 1, delay: i * 0.2f, onFinished: () => card.FlipCard());
                            }
                            else
                            {
                                card.Move(cardGroupView.GetPositionForIndexInDeck(i, CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE), 1, delay: i * 0.2f);
                            }

                        }
                    }

                    GameViewAnimationState = GameViewAnimationState.MoveToCrib;
                    // The discard prompt is only shown when it is the human's turn; on the AI's
                    // turn the next DoNext lets the AI discard.
                    if (HumanMove)
                    {
                        messageHelper.ShowMultiMessage(0, IsHumanIndex(Table.PlayerCribIndex) ? "GameModel/ChooseTwoCards" : "GameModel/ChooseTwoCardsOponent");
                    }
                }
                else if (GameViewAnimationState == GameViewAnimationState.MoveToCrib)
                {
                    if (!HumanMove)
                    {
                        // The AI discards both crib cards at once as soon as it is its turn.
                        var moves = AiPlayer.GetCribCardMove();
                        foreach (var move in moves)
                        {
                            // The AI's view is found by SourceIndex, so the view order must match
                            // the model hand's order.
                            var cardView = playerDecks[1].Cards[move.SourceIndex];
                            DoCribMove(move, cardView);
                        }
                    }
                }
            }
            else if (Table.TableState == TableState.SetGameDeck)
            {
                if (AnimationsDone())
                {
                    // The turned card is revealed in the model before scoring, so the crib owner's
                    // RoundScore already includes any heels points.
                    Table.ShowTopDeckCard();
                    // Points the crib owner gets from the turned card (His Heels) are its
                    // RoundScore after ShowTopDeckCard; they count as pegging score.
                    var heelsPoints = Table.Players[Table.PlayerCribIndex].RoundScore;
                    AddScore(heelsPoints, IsHumanIndex(Table.PlayerCribIndex));
                    if (IsHumanIndex(Table.PlayerCribIndex))
                        AppSettingsManager.AppSettings.PeggingScore += heelsPoints;
                    // Heels points can end the game, so the check runs before play starts.
                    CheckGameEnd(Table.PlayerCribIndex);
                    cutDeck.Cards.Last().FlipCard();
                    // The turned card moves right by the crib overlap spacing; RefreshBoard
                    // repeats this shift for later states.
                    cutDeck.Cards.Last().Position +=
                        new Vector2(CardGroupView.CARDS_CRIB_OVERLAP_SPACE, 0);
                    GameViewAnimationState = GameViewAnimationState.Play;

                    // Only a nonzero heels score shows the message and sound, and only a human
                    // crib owner gets the flying score. ShowingMessage is set so AnimationsDone
                    // waits for the message.
                    if (heelsPoints > 0)
                    {
                        game.SoundsEngine.PlaySoundEffect("sounds/scorenotification");
                        messageHelper.ShowMultiMessage(Table.PlayerCribIndex, "GameModel/2PointForHeels");
                        messageHelper.ShowingMessage = true;

                        if (IsHumanIndex(Table.PlayerCribIndex))
                        {
                            ShowFlyScore(heelsPoints);
                        }
                    }
                    // The board is refreshed for the crib owner whether or not any heels points
                    // were scored.
                    boardController.RefreshPlayersMoves(Table.PlayerCribIndex);
                }
            }
            else if (Table.TableState == TableState.Play)
            {
                if (AnimationsDone())
                {

                    if (GameViewAnimationState == GameViewAnimationState.Play)
                    {

                        // On the AI's turn it either says go, has no cards left, or plays. A null
                        // move only passes the turn.
                        if (!HumanMove)
                        {
                            // The AI's moves are recomputed from the current table before its
                            // state is read.
                            AiPlayer.UpdateAllowedMoves(Table);
                            if (AiPlayer.PlayerState == PlayerState.Go)
                            {
                                GameViewAnimationState = GameViewAnimationState.PlayerGo;
                                // The go message is only shown when the table will not be cleared
                                // next.
                                if (!Table.CanClearTable)
                                    messageHelper.ShowMultiMessage(0, "GameModel/ChooseCardToPlay");
                            }
                            else if (AiPlayer.PlayerState == PlayerState.NoCards)
                            {
                                GameViewAnimationState = GameViewAnimationState.PlayerNoCards;
                            }
                            else
                            {
                                var move = AiPlayer.GetMoveToTable();
                                if (move != null)
                                {
                                    var cardView = playerDecks[1].Cards[move.SourceIndex];
                                    DoTableMove(move, cardView);
                                }
                                else
                                {
                                    Table.SetNextPlayer();
                                }
                            }
                        }
                        else
                        {
                            // A human who has to say go or has no cards does not need to tap; the
                            // turn passes automatically.
                            if (HumanPlayer.PlayerState == PlayerState.Go ||
                                HumanPlayer.PlayerState == PlayerState.NoCards)
                            {
                                // The turn passes here, and the next idle frame runs the other
                                // player's turn.
                                Table.SetNextPlayer();
                            }
                            else if (messageHelper.CurrentMessagesToShow == null)
                            {
                                messageHelper.ShowMultiMessage(Table.CurrentPlayerIndex,
                                    "GameModel/ChooseCardToPlay");
                            }
                        }
                    }
                    else if (GameViewAnimationState == GameViewAnimationState.PlayerGo)
                    {
                        Table.SetNextPlayer();
                        // After passing the turn, the new player's moves are recomputed so
                        // CanClearTable can decide whether neither player can play.
                        Table.CurrentPlayer.UpdateAllowedMoves(Table);
                        // When neither player can play, the count is reset; the ClearTable state
                        // then refreshes moves before play goes on.
                        if (Table.CanClearTable)
                        {
                            ClearTableAndRefreshMoves();
                        }
                        else
                        {
                            GameViewAnimationState = GameViewAnimationState.Play;
                        }
                    }
                    else if (GameViewAnimationState == GameViewAnimationState.PlayerNoCards)
                    {
                        Table.SetNextPlayer();
                        Table.CurrentPlayer.UpdateAllowedMoves(Table);
                        if (Table.CanClearTable)
                        {
                            ClearTableAndRefreshMoves();
                        }
                        else
                        {
                            GameViewAnimationState = GameViewAnimationState.Play;
                        }
                    }
                    else if (GameViewAnimationState == GameViewAnimationState.ClearTable)
                    {
                        // After the table is cleared, both players' moves are recomputed against
                        // the empty count, the greyed cards are refreshed, and play goes on.
                        Table.UpdatePlayersMoves();
                        RefreshAllowedPlayerMove();
                        GameViewAnimationState = GameViewAnimationState.Play;
                        if (HumanMove)
                        {
                            messageHelper.ShowMultiMessage(Table.CurrentPlayerIndex, "GameModel/ChooseCardToPlay");
                        }
                    }
                }
            }
            else if (Table.TableState == TableState.Got31Scores)
            {
                if (AnimationsDone())
                {
                    // After 31 the table is cleared and play goes straight on, without the
                    // ClearTable state.
                    ClearAfterGot31();
                }
            }
            else if (Table.TableState == TableState.ShowHand)
            {
                if (AnimationsDone())
                {
                    // Same transitions as CheckShowHandState, with one difference. When the first
                    // count is not the crib owner's, it only moves on after every combination has
                    // been shown.
                    if (GameViewAnimationState == GameViewAnimationState.ShowHand)
                    {
                        if (Table.PlayerCribIndex == HUMAN_INDEX)
                        {
                            GameViewAnimationState = GameViewAnimationState.StartCountHand2;
                        }
                        else
                        {
                            GameViewAnimationState = GameViewAnimationState.StartCountHand1;
                        }
                    }

                    else if (GameViewAnimationState == GameViewAnimationState.CountHand1)
                    {
                        if (Table.PlayerCribIndex == HUMAN_INDEX)
                        {
                            StartCribCounting();
                        }
                        else
                        {
                            // Example: with the AI's crib the human hand is counted first. A
                            // DoNext call before its last combination leaves the state in
                            // CountHand1.
                            if (showPlayerHandAnimScoreIndex >= playerHandResult.Count)
                            {
                                GameViewAnimationState = GameViewAnimationState.StartCountHand2;
                            }
                        }
                    }
                    else if (GameViewAnimationState == GameViewAnimationState.CountHand2)
                    {
                        if (Table.PlayerCribIndex == HUMAN_INDEX)
                        {
                            GameViewAnimationState = GameViewAnimationState.StartCountHand1;
                        }
                        else
                        {
                            if (showAIHandAnimScoreIndex >= aiHandResult.Count)
                            {
                                StartCribCounting();
                            }
                        }
                    }
                    else if (GameViewAnimationState == GameViewAnimationState.CountCrib)
                    {
                        // The crib is the last count; EndRound is handled by UpdateShowHand on the
                        // next idle pass.
                        GameViewAnimationState = GameViewAnimationState.EndRound;
                    }
                }

            }
        }

        /// <summary>
        /// Used after exactly 31. Unlike ClearTableAndRefreshMoves, it refreshes the players'
        /// allowed moves at once and goes straight back to Play.
        /// </summary>
        void ClearAfterGot31()
        {
            // The animation runs first because it collects the views from tableDeck.Cards, which
            // the next line empties.
            AnimateTableClear();
            tableDeck.Cards.Clear();
            Table.ClearTable();
            Table.UpdatePlayersMoves();
            RefreshAllowedPlayerMove();

            GameViewAnimationState = GameViewAnimationState.Play;
            if (HumanMove)
            {
                messageHelper.ShowMultiMessage(Table.CurrentPlayerIndex, "GameModel/ChooseCardToPlay");
            }
        }

        void ClearTableAndRefreshMoves()
        {
            // As in ClearAfterGot31, the table views are handed to the animation before the group
            // is emptied. Moves are recomputed later in the ClearTable step of DoNext.
            AnimateTableClear();
            tableDeck.Cards.Clear();
            Table.ClearTable();

            RefreshAllowedPlayerMove();
            GameViewAnimationState = GameViewAnimationState.ClearTable;
        }

        /// <summary>
        /// Walks the whole cardAnimations list backwards, including cards still moving from
        /// earlier, and starts each 0.3 s after the one before. Each card takes itself out when it
        /// arrives, so the list being empty means every fly-back has finished.
        /// </summary>
        void AnimateTableClear()
        {
            // Example: three table cards with nothing else in flight get delays of 0, 0.3 and 0.6
            // seconds, last card first, so the whole return takes about 1.6 seconds.
            float delay = 0;
            for (int i = 0; i < tableDeck.Cards.Count; i++)
            {
                cardAnimations.Add(tableDeck.Cards[i]);
            }

            for (int i = cardAnimations.Count - 1; i >= 0; i--)
            {
                var card = cardAnimations[i];
                // card is declared inside the loop, so each callback removes its own view.
                card.Move(cutDeck.Position, 1, delay, onFinished: () => cardAnimations.Remove(card));
                card.FlipBackCard(delay);
                delay += 0.3f;
            }
        }

        /// <summary>
        /// Sends one hand's views to the deck, face down, through cardAnimations.
        /// </summary>
        void AnimatePlayerCard(int playerIndex)
        {
            float delay = 0;
            for (int i = 0; i < playerDecks[playerIndex].Cards.Count; i++)
            {
                cardAnimations.Add(playerDecks[playerIndex].Cards[i]);
            }
            // The views now belong only to cardAnimations, so Draw shows them there until they
            // reach the deck.
            playerDecks[playerIndex].Cards.Clear();
            for (int i = cardAnimations.Count - 1; i >= 0; i--)
            {
                var card = cardAnimations[i];
                card.Move(cutDeck.Position, 1, delay, onFinished: () => cardAnimations.Remove(card));
                card.FlipBackCard(delay);
                // StartCribCounting calls this twice, and the second call also re-issues moves for
                // the first hand still in the list. With four cards each, the AI's get delays of 0
                // to 0.9 seconds and the human's 1.2 to 2.1 seconds.
                delay += 0.3f;
            }
        }

        /// <summary>
        /// Plays a discard in the model and then moves its view from the hand into the crib.
        /// </summary>
        protected void DoCribMove(Move move, CardView cardView)
        {
            DoCribMove(move);
            playerDecks[move.PlayerIndex].Cards.Remove(cardView);
            // The slot is computed before the view is added, so it is the next free place in the
            // crib row.
            Vector2 pos = cribDeck.GetPositionForCrib(cribDeck.Cards.Count, CardGroupView.CARDS_CRIB_OVERLAP_SPACE);
            cribDeck.AddCardView(cardView);
            cardView.Move(pos, 0.75f);

            // Human discards turn face down in the crib; AI discards keep their current face
            // state.
            if (move.PlayerIndex == HUMAN_INDEX)
            {
                cardView.FlipBackCard();
            }
            else
            {
                cardView.Refresh(cardView.Card.IsFaceDown);
            }
            // Both hands are laid out again so the remaining cards close the gap left by the
            // discard.
            foreach (var cardGroupView in playerDecks)
            {
                cardGroupView.Resfresh(CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE);
            }

            messageHelper.Clear();
            // While discards are still being made on the human's turn, the prompt is shown again
            // after each discard.
            if (Table.TableState == TableState.MoveToCrib)
            {
                if (HumanMove)
                {
                    if (IsHumanIndex(Table.PlayerCribIndex))
                    {
                        messageHelper.ShowMultiMessage(0, "GameModel/ChooseTwoCards");
                    }
                    else
                    {
                        messageHelper.ShowMultiMessage(0, "GameModel/ChooseTwoCardsOponent");
                    }
                }
            }
        }

        /// <summary>
        /// Plays a cut in the model, then moves the picked view into that player's hand area, face
        /// up.
        /// </summary>
        protected void DoCutMove(Move move, CardView cardView)
        {
            DoCutMove(move);
            cutDeck.Cards.Remove(cardView);
            playerDecks[move.PlayerIndex].AddCardView(cardView);
            cardView.FlipCard();
            cardView.Move(playerDecks[move.PlayerIndex].Position, 0.75f);
        }

        /// <summary>
        /// Plays a card to the table in the model and moves its view. It then refreshes turns and
        /// allowed moves, scores the play, updates achievements, checks for game end and shows the
        /// score messages.
        /// </summary>
        protected void DoTableMove(Move move, CardView cardView)
        {

            // The face state is read before the model move, so the flip below reflects how the
            // card looked in the hand.
            var faceDown = cardView.Card.IsFaceDown;
            var result = DoTableMove(move);
            playerDecks[move.PlayerIndex].Cards.Remove(cardView);
            tableDeck.AddCardView(cardView);
            // The target slot is computed after the card is added, so it takes the last position
            // in the table row.
            Vector2 toPosition = tableDeck.GetOrderPosition(tableDeck.Cards.Count - 1, CardGroupView.CARDS_OVERLAP_SPACE);
            if (faceDown)
            {
                cardView.FlipCard(0.2f);
            }
            else
            {
                cardView.Refresh(cardView.Card.IsFaceDown);
            }

            cardView.Move(toPosition, 0.75f);

            foreach (var cardGroupView in playerDecks)
            {
                cardGroupView.Resfresh(CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE);
            }

            // Turns and allowed moves are only updated while play goes on. A 31 or the end of play
            // is handled by the Got31Scores or ShowHand steps.
            if (Table.TableState != TableState.ShowHand && Table.TableState != TableState.Got31Scores)
            {
                Table.Players[HUMAN_INDEX].UpdateAllowedMoves(Table);
                Table.Players[AI_INDEX].UpdateAllowedMoves(Table);
                RefreshAllowedPlayerMove();

                if (Table.CurrentPlayer.PlayerState == PlayerState.Go)
                {
                    GameViewAnimationState = GameViewAnimationState.PlayerGo;
                }

                if (Table.CurrentPlayer.PlayerState == PlayerState.NoCards)
                {
                    GameViewAnimationState = GameViewAnimationState.PlayerNoCards;
                }

                bool playerPassNext = Table.CurrentPlayer.PlayerState == PlayerState.Go;
                bool playerPassWithoutCards = Table.CurrentPlayer.PlayerState == PlayerState.NoCards;

                // The turn only passes when the current player can still play; on go or no cards
                // the state set above deals with it in DoNext.
                if (!playerPassNext && !playerPassWithoutCards)
                {
                    Table.SetNextPlayer();
                }
            }
            // The same score is added, shown and passed to the message, so the number shown
            // matches what was added.
            var scoreOfMove = Table.ScoreCalculator.GetScoreFromMoveResults(result);
            AddScore(scoreOfMove, IsHumanIndex(move.PlayerIndex));

            // Human plays also feed the pegging total and the score achievements; the AI's plays
            // only add to its score.
            if (IsHumanIndex(move.PlayerIndex))
            {
                ShowFlyScore(scoreOfMove);

                AppSettingsManager.AppSettings.PeggingScore += scoreOfMove;
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Got1000Score, AppSettingsManager.AppSettings.TotalScore);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Got10000Score, AppSettingsManager.AppSettings.TotalScore);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Got100000Score, AppSettingsManager.AppSettings.TotalScore);
            }

            // A played card can end the game, so this runs before the move messages are queued.
            CheckGameEnd(move.PlayerIndex);
            boardController.RefreshPlayersMoves(move.PlayerIndex);
            ShowMoveToTableResultMessage(result, move.PlayerIndex, scoreOfMove);
        }

        /// <summary>
        /// Adds the points to this round's coins and animates them. A positive score shows one
        /// label rising 100 units from the human score box over 2 seconds and one flying up into
        /// the coin holder over 1 second, both fading out.
        /// </summary>
        private void ShowFlyScore(int score)
        {
            // RoundCurrency grows even for zero points; only positive scores show the floating
            // labels.
            RoundCurrency += score;

            if (score > 0)
            {
                var from = new Vector2(255, 840);
                var to = new Vector2(255, 740);
                if (IsLandscape == false)
                {
                    from = new Vector2(225, 1145);
                    to = new Vector2(225, 1045);
                }

                SceneLabel labelText = new SceneLabel($"+{score}", from, new Rectangle(0, 0, 150, 64), AssetHelper.GetBMFont("fonts/fradm40white"));
                textAnimations.Add(labelText);
                Tweener.Move(labelText, to, 2f);
                Tweener.Alpha(labelText, 0f, 2f).SetOnComplete(() => textAnimations.Remove(labelText));
                // The second label starts 100 units below the coin holder and moves up into it,
                // where the round coin count is drawn.
                from = CoinsHolder.Position.AddY(100);
                to = CoinsHolder.Position;
                SceneLabel flyScore = new SceneLabel($"+{score}", from, new Rectangle(0, 0, 150, 50), AssetHelper.GetBMFont("fonts/fradm60stroke"));
                textAnimations.Add(flyScore);
                Tweener.Move(flyScore, to, 1f);
                Tweener.Alpha(flyScore, 0f, 1f).SetOnComplete(() => textAnimations.Remove(flyScore));
            }
        }


        /// <summary>
        /// Rebuilds one hand's views from the model, deals them again from the deck, and adds that
        /// hand's score. For the human it also shows the flying score and checks the score and card
        /// achievements.
        /// </summary>
        private void CountHandCards(int playerIndex)
        {

            var player = Table.Players[playerIndex];
            // The hand view is rebuilt from the model so the counted cards match the player's
            // current cards.
            playerDecks[playerIndex].Cards.Clear();
            playerDecks[playerIndex].CardGroup = player;
            playerDecks[playerIndex].AddCards(player.Cards.ToArray());
            var cardGroupView = playerDecks[playerIndex];

            // The deal animation makes cardAnimations and card tweens busy, so the tilt steps wait
            // until the hand is back in place.
            HidePlayerDeckBeforeHandAnimation(cardGroupView);

            if (IsHumanIndex(playerIndex))
            {
                int scoreOfHand = Table.ScoreCalculator.GetScoreFromMoveResults(playerHandResult);
                AddScore(scoreOfHand, true);
                ShowFlyScore(scoreOfHand);

                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Score10InSingle, scoreOfHand);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Score20InSingle, scoreOfHand);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Score30InSingle, scoreOfHand);

                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Got1000Score, AppSettingsManager.AppSettings.TotalScore);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Got10000Score, AppSettingsManager.AppSettings.TotalScore);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Got100000Score, AppSettingsManager.AppSettings.TotalScore);

                // Each card achievement is checked with the scoring cards of the first matching
                // result.
                if (playerHandResult.Any(s => s.Type == ResultMoveScoreType.Quads))
                {

                    CribbageGame.AchievementManager.CheckCardsAchivement(AchievementType.ScoreFourOfKind, ResultMoveScoreType.Quads, playerHandResult.First(s => s.Type == ResultMoveScoreType.Quads).ScoreCards.Cards);
                }

                if (playerHandResult.Any(s => s.Type == ResultMoveScoreType.Straight))
                {
                    var straightResult = playerHandResult.FirstOrDefault(s => s.Type == ResultMoveScoreType.Straight);
                    CribbageGame.AchievementManager.CheckCardsAchivement(AchievementType.Score5Straight, ResultMoveScoreType.Straight, straightResult.ScoreCards.Cards);
                }

                if (playerHandResult.Any(s => s.Type == ResultMoveScoreType.CardFlush5))
                {
                    var flushResult = playerHandResult.FirstOrDefault(s => s.Type == ResultMoveScoreType.CardFlush5);
                    CribbageGame.AchievementManager.CheckCardsAchivement(AchievementType.ScoreFlush, ResultMoveScoreType.CardFlush5, flushResult.ScoreCards.Cards);
                }
            }
            else
            {
                // The AI's hand score is added to its total without flying labels or achievements.
                int scoreOfHand = Table.ScoreCalculator.GetScoreFromMoveResults(aiHandResult);
                AddScore(scoreOfHand, false);
            }
            boardController.RefreshPlayersMoves(playerIndex);
        }

        /// <summary>
        /// Puts every card of the hand on the deck and sends it to its slot with a 0.2 second
        /// stagger, flipping it face up as it lands.
        /// </summary>
        private void HidePlayerDeckBeforeHandAnimation(CardGroupView cardGroupView)
        {
            for (int i = 0; i < cardGroupView.Cards.Count; i++)
            {
                var card = cardGroupView.Cards[i];
                // Every card, the AI's included, is turned face up and flies from the deck to its
                // slot.
                card.Card.SetFaceUp();
                card.Position = cutDeck.Position;
                card.IsFlipped = false;
                card.Refresh(true);

                if (!card.Card.IsFaceDown)
                {
                    card.Move(cardGroupView.GetPositionForIndexInDeck(i, CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE), 1, delay: i * 0.2f, onFinished: () => card.FlipCard());
                }
                else
                {
                    card.Move(cardGroupView.GetPositionForIndexInDeck(i, CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE), 1, delay: i * 0.2f);
                }

            }
        }

        /// <summary>
        /// The crib is shown as the owner's hand: the model cards and views move into that player's
        /// slot and the crib is emptied. The crib must be counted after both hands, because this
        /// replaces the owner's hand.
        /// </summary>
        private void CountCrib(int playerIndex)
        {
            // cards refers to the crib's own list, which is only cleared after the loop has copied
            // it into the owner's hand.
            var cards = Table.Crib.Cards;
            Table.Players[playerIndex].Cards.Clear();
            foreach (var card in cards)
            {
                Table.Players[playerIndex].AddCard(card);
            }

            var player = Table.Players[playerIndex];
            playerDecks[playerIndex].Cards.Clear();
            playerDecks[playerIndex].CardGroup = player;
            foreach (CardView cardView in cribDeck.Cards)
                playerDecks[playerIndex].Cards.Add(cardView);
            cribDeck.Cards.Clear();
            var cardGroupView = playerDecks[playerIndex];
            // Unlike the hand deal, the crib views are not put on the deck first, so they travel
            // from the crib to the owner's slots.
            for (int i = 0; i < cardGroupView.Cards.Count; i++)
            {
                var card = cardGroupView.Cards[i];
                card.Card.SetFaceUp();
                card.IsFlipped = false;
                card.Refresh(true);

                if (!card.Card.IsFaceDown)
                {
                    card.Move(cardGroupView.GetPositionForIndexInDeck(i, CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE), 1, delay: i * 0.2f, onFinished: () => card.FlipCard());
                }
                else
                {
                    card.Move(cardGroupView.GetPositionForIndexInDeck(i, CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE), 1, delay: i * 0.2f);
                }
            }

            Table.Crib.Cards.Clear();
            // The crib is scored like a hand: the human gets flying points and achievement checks,
            // the AI only the points.
            if (IsHumanIndex(playerIndex))
            {
                int scoreOfHand = Table.ScoreCalculator.GetScoreFromMoveResults(cribResult);
                AddScore(scoreOfHand, true);
                ShowFlyScore(scoreOfHand);

                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Score10InSingle, scoreOfHand);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Score20InSingle, scoreOfHand);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Score30InSingle, scoreOfHand);

                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Got1000Score, AppSettingsManager.AppSettings.TotalScore);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Got10000Score, AppSettingsManager.AppSettings.TotalScore);
                CribbageGame.AchievementManager.CheckScoreAchievement(AchievementType.Got100000Score, AppSettingsManager.AppSettings.TotalScore);

                if (cribResult.Any(s => s.Type == ResultMoveScoreType.Quads))
                {

                    CribbageGame.AchievementManager.CheckCardsAchivement(AchievementType.ScoreFourOfKind, ResultMoveScoreType.Quads, cribResult.First(s => s.Type == ResultMoveScoreType.Quads).ScoreCards.Cards);
                }

                if (cribResult.Any(s => s.Type == ResultMoveScoreType.Straight))
                {
                    var straightResult = cribResult.FirstOrDefault(s => s.Type == ResultMoveScoreType.Straight);
                    CribbageGame.AchievementManager.CheckCardsAchivement(AchievementType.Score5Straight, ResultMoveScoreType.Straight, straightResult.ScoreCards.Cards);
                }
            }
            else
            {
                int scoreOfHand = Table.ScoreCalculator.GetScoreFromMoveResults(cribResult);
                AddScore(scoreOfHand, false);
            }
            boardController.RefreshPlayersMoves(playerIndex);
        }

        /// <summary>
        /// Greys out each card in the human's hand view whose index is not among the allowed moves
        /// and whitens the rest.
        /// </summary>
        protected void RefreshAllowedPlayerMove()
        {
            var moves = Table.Players[HUMAN_INDEX].AllowedMoves;
            // palyer can play
            for (int i = 0; i < playerDecks[0].Cards.Count; i++)
            {
                // Cards the human cannot play are greyed out. This assumes a view's index in the
                // hand view matches the SourceIndex in the model.
                if (!moves.Any(s => s.SourceIndex == i))
                {
                    playerDecks[0].Cards[i].Color = Color.Gray;
                }
                else
                {
                    playerDecks[0].Cards[i].Color = Color.White;
                }
            }
        }

        /// <summary>
        /// Returns the two cut cards from the hand views to their original places in the deck, face
        /// down.
        /// </summary>
        protected void BackCardToCutDeck()
        {
            List<CardView> cardViews = new List<CardView>();
            for (int i = 0; i < playerDecks.Length; i++)
            {
                var cardGroup = playerDecks[i];
                // Walking backwards lets each card be removed without shifting the ones not yet
                // visited.
                for (int j = cardGroup.Cards.Count - 1; j >= 0; j--)
                {
                    cardViews.Add(cardGroup.Cards[j]);
                    cardGroup.Cards.Remove(cardGroup.Cards[j]);

                }
            }
            // Sorted by CardIndex so each Insert at CardIndex goes into a list that already holds
            // every lower index.
            cardViews = cardViews.OrderBy(s => s.CardIndex).ToList();

            for (int i = 0; i < cardViews.Count; i++)
            {
                var card = cardViews[i];
                card.Card.SetFaceDown();
                cutDeck.Cards.Insert(card.CardIndex, card);
            }

            // Example: cuts from index 7 and 30 are inserted at 7 and then 30, and each moves to
            // its spread slot for the current orientation.
            foreach (var cardView in cardViews)
            {
                cardView.FlipBackCard();
                if (IsLandscape)
                {
                    cardView.Move(cutDeck.GetPositionForIndexInDeck(cardView.CardIndex, CardGroupView.CARDS_OVERLAP_SPACE), 1);

                }
                else
                {
                    cardView.Move(cutDeck.GetPositionForPortraitCutDeck(cardView.CardIndex, CardGroupView.CARDS_OVERLAP_SPACE), 1);
                }
            }
        }

        /// <summary>
        /// Gathers the whole deck onto one point with a small stagger; with 52 cards the last one
        /// waits 0.51 seconds.
        /// </summary>
        protected void MoveCardsToTableDeck()
        {
            RefreshDeckPositions();

            for (int i = 0; i < cutDeck.Cards.Count; i++)
            {
                CardView cardView = cutDeck.Cards[i];
                cardView.Move(cutDeck.Position, 1f, i * 0.01f);
            }
        }


        /// <summary>
        /// Also waits for visible messages and a moving CoinsHolder, not only card tweens.
        /// </summary>
        protected bool AnimationsDone()
        {
            // A shown message or a moving coin holder counts as unfinished animation, so DoNext
            // and UpdateShowHand wait for them too.
            if (messageHelper.ShowingMessage) return false;
            if (CoinsHolder.MoveTween != null) return false;

            return CardAnimationsDone();
        }

        /// <summary>
        /// True only when no card in any group is moving and no card is flying back to the deck.
        /// </summary>
        public bool CardAnimationsDone()
        {
            for (int i = 0; i < cutDeck.Cards.Count; i++)
            {
                if (!cutDeck.Cards[i].AnimationsDone)
                    return false;
            }
            for (int i = 0; i < cribDeck.Cards.Count; i++)
            {
                if (!cribDeck.Cards[i].AnimationsDone)
                    return false;
            }
            for (int i = 0; i < tableDeck.Cards.Count; i++)
            {
                if (!tableDeck.Cards[i].AnimationsDone)
                    return false;
            }
            for (int i = 0; i < playerDecks.Length; i++)
            {
                for (int j = 0; j < playerDecks[i].Cards.Count; j++)
                {
                    if (!playerDecks[i].Cards[j].AnimationsDone)
                        return false;
                }
            }

            if (cardAnimations.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <param name="resultScore">Current score of hand (not total)</param>
        public void ShowMoveToTableResultMessage(List<MoveResult> result, int playerIndex, int resultScore)
        {
            // On the human's turn the prompt asks for a card, or says go when the human must say
            // go. Nothing is shown when the human has no cards.
            if (HumanMove)
            {
                if (Table.TableState == TableState.Play)
                {
                    if (HumanPlayer.PlayerState != PlayerState.Go && HumanPlayer.PlayerState != PlayerState.NoCards)
                    {
                        messageHelper.ShowMultiMessage(Table.CurrentPlayerIndex, "GameModel/ChooseCardToPlay");
                    }
                    else if (HumanPlayer.PlayerState == PlayerState.Go)
                    {
                        messageHelper.ShowMultiMessage(Table.CurrentPlayerIndex,
                            "GameModel/YouHaveGo");
                    }
                }
            }
            else
            {
                if (Table.TableState == TableState.Play)
                {
                    // On the AI's turn the go message is shown on the opponent side when the AI is
                    // stuck after a human play and the human can still move.
                    if (AiPlayer.PlayerState == PlayerState.Go &&
                        playerIndex == HUMAN_INDEX &&
                        HumanPlayer.PlayerState == PlayerState.CanMove)
                    {
                        messageHelper.ShowOponentMessage("GameModel/YouHaveGo");
                    }
                }
            }

            // Count15 is the pegging fifteen here; messages are shown in this fixed order when one
            // play scores several ways.
            bool got15 = result.Any(s => s.Type == ResultMoveScoreType.Count15);
            bool got31 = result.Any(s => s.Type == ResultMoveScoreType.Count31);
            bool gotLast = result.Any(s => s.Type == ResultMoveScoreType.AddLastCard);
            bool gotDouble = result.Any(s => s.Type == ResultMoveScoreType.Pair);
            bool gotTriple = result.Any(s => s.Type == ResultMoveScoreType.Triple);
            bool gotQuad = result.Any(s => s.Type == ResultMoveScoreType.Quads);
            bool gotStraight = result.Any(s => s.Type == ResultMoveScoreType.Straight);
            List<String> messages = new List<string>();

            if (got15)
            {
                messages.Add(game.GetResourceString("GameModel/2PointsFor15"));

            }
            if (got31)
            {
                messages.Add(game.GetResourceString("GameModel/2PointsFor31"));
            }
            if (gotLast)
            {
                messages.Add(game.GetResourceString("GameModel/1PointForLastCard"));
            }
            if (gotDouble)
            {
                messages.Add(game.GetResourceString("GameModel/2PointsForDoubles"));
            }
            if (gotTriple)
            {
                messages.Add(game.GetResourceString("GameModel/6PointsForTriples"));
            }
            if (gotQuad)
            {
                messages.Add(game.GetResourceString("GameModel/12PointsForQuads"));
                if (IsHumanIndex(playerIndex))
                {
                    var quadsResult = result.FirstOrDefault(s => s.Type == ResultMoveScoreType.Quads);
                    CribbageGame.AchievementManager.CheckCardsAchivement(AchievementType.ScoreFourOfKind, ResultMoveScoreType.Quads, quadsResult.ScoreCards.Cards);
                }
            }

            if (gotStraight)
            {
                var straightResult = result.FirstOrDefault(s => s.Type == ResultMoveScoreType.Straight);
                messages.Add(string.Format(game.GetResourceString("GameModel/StraightScore"), straightResult.Score));
                // The five-card straight achievement only counts a run scoring 5.
                if (IsHumanIndex(playerIndex) && straightResult.Score == 5)
                {
                    CribbageGame.AchievementManager.CheckCardsAchivement(AchievementType.Score5Straight, ResultMoveScoreType.Straight, straightResult.ScoreCards.Cards);
                }
            }

            // The sound is played only for human scores, but the messages appear for either
            // player.
            if (messages.Count > 0)
            {
                if (IsHumanIndex(playerIndex))
                {
                    game.SoundsEngine.PlaySoundEffect("sounds/scorenotification");
                }
                messageHelper.ShowMultiMessage(playerIndex, messages.ToArray());
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for any result type not listed, such as Count31 or
        /// AddLastCard. A fifteen shows no message and plays no sound.
        /// </summary>
        public void ShowMessageForSingleResult(MoveResult result)
        {
            bool playSound = true;
            switch (result.Type)
            {
                case ResultMoveScoreType.Pair:
                    // Every fly message goes to index 0, the human's side, because UpdateShowHand
                    // only calls this for the human's hand and crib.
                    messageHelper.ShowFlyMessage(0, game.GetResourceString("GameModel/2PointsForDoubles"));
                    break;
                case ResultMoveScoreType.Triple:
                    messageHelper.ShowFlyMessage(0, game.GetResourceString("GameModel/6PointsForTriples"));
                    break;
                case ResultMoveScoreType.Quads:
                    messageHelper.ShowFlyMessage(0, game.GetResourceString("GameModel/12PointsForQuads"));
                    break;
                case ResultMoveScoreType.Straight:
                    messageHelper.ShowFlyMessage(0,
                        String.Format(game.GetResourceString("GameModel/StraightScore"), result.Score));
                    break;
                case ResultMoveScoreType.Cards15:
                    playSound = false;
                    break;
                case ResultMoveScoreType.CardFlush4:
                    messageHelper.ShowFlyMessage(0,
                        String.Format(game.GetResourceString("GameModel/CardFlush4"), result.Score));
                    break;
                case ResultMoveScoreType.CardFlush5:
                    messageHelper.ShowFlyMessage(0,
                        String.Format(game.GetResourceString("GameModel/CardFlush5"), result.Score));
                    break;
                case ResultMoveScoreType.HisNobs:
                    messageHelper.ShowFlyMessage(0,
                        String.Format(game.GetResourceString("GameModel/1PointsForHisNobs"), result.Score));
                    break;
                case ResultMoveScoreType.Count15:
                    messageHelper.ShowFlyMessage(0, game.GetResourceString("GameModel/2PointsFor15"));
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            if (playSound)
            {
                game.SoundsEngine.PlaySoundEffect("sounds/scorenotification");
            }
        }

        /// <summary>
        /// Gives the message text for one hand-counting result. It throws for any type not listed,
        /// such as Count31, AddLastCard or Cards15.
        /// </summary>
        public string GetMessageForResult(MoveResult result)
        {
            switch (result.Type)
            {
                case ResultMoveScoreType.Pair:
                    return game.GetResourceString("GameModel/2PointsForDoubles");
                case ResultMoveScoreType.Triple:
                    return game.GetResourceString("GameModel/6PointsForTriples");
                case ResultMoveScoreType.Quads:
                    return game.GetResourceString("GameModel/12PointsForQuads");
                case ResultMoveScoreType.Straight:
                    return
                        String.Format(game.GetResourceString("GameModel/StraightScore"), result.Score);
                case ResultMoveScoreType.Count15:
                    return
                        String.Format(game.GetResourceString("GameModel/2PointsFor15"), result.Score);
                case ResultMoveScoreType.HisNobs:
                    return game.GetResourceString("GameModel/1PointsForHisNobs");
                case ResultMoveScoreType.CardFlush4:

                    return game.GetResourceString("GameModel/CardFlush4");
                case ResultMoveScoreType.CardFlush5:
                    return game.GetResourceString("GameModel/CardFlush5");
                default:
                    throw new ArgumentOutOfRangeException(nameof(result), result, null);
            }
        }

        /// <summary>
        /// Bounces each card that took part in a scoring result 40 units up and back over 0.5
        /// seconds, which is what the counting steps wait for.
        /// </summary>
        public void ShowScoreCardTiltAnimation(MoveResult result, List<CardView> cardViews)
        {
            foreach (var resultScoreCard in result.ScoreCards.Cards)
            {
                // SingleOrDefault throws if two views hold the same card; a card without a view is
                // skipped.
                var cardView = cardViews.SingleOrDefault(s => object.Equals(s.Card, resultScoreCard));
                if (cardView != null)
                {
                    cardView.MoveUpAndDown(new Vector2(0, -40), 0.5f);
                }
            }
        }

        /// <summary>
        /// Opens the tutorial at whatever page the dialog is on.
        /// </summary>
        public void ShowTutorialDialog()
        {
            tutorialDialog.ChildFadeIn();
        }

        /// <summary>
        /// Draws the given buttons with one shared state and opacity. Captions are drawn only for
        /// ungrouped buttons, and only when the draw mode has a group mapping.
        /// </summary>
        public void DrawButtonsGroup(float opacity, GameButtonState state, params int[] buttons)
        {
            //first draw all buttons
            for (int i = 0; i < buttons.Length; i++)
            {
                if (state != GameButtonState.NonClickableInvisible && state != GameButtonState.ClickableInvisible)
                    game.Util.DrawButton(batch, DrawMode.Buttons[buttons[i]],
                        buttonSelected[buttons[i]] || state == GameButtonState.ClickableHighlighted || state == GameButtonState.NonClickableHighlighted || curKeyboardButton == buttons[i],
                        state == GameButtonState.ClickableNormal || state == GameButtonState.ClickableHighlighted
                        || state == GameButtonState.NonClickableNormal || state == GameButtonState.NonClickableHighlighted, Color.White * opacity, buttonHover[buttons[i]]);
            }
            // if _buttonGrouping is null, there are no group buttons and we are done.
            if (DrawMode.ButtonGroupMapping == null)
                return;

            // First Scan the list of buttons and determine which ones need caption and put them in the textCalls
            List<WrappedTextCall> textCalls = new List<WrappedTextCall>();
            bool anymultiline = false;

            for (int i = 0; i < buttons.Length; i++)
            {
                GameButton button = DrawMode.Buttons[buttons[i]];
                Texture2D tex = AssetHelper.GetTexture(button.ButtonTex);

                // Check the button state.
                if (state != GameButtonState.NonClickableInvisible && state != GameButtonState.ClickableInvisible)
                {
                    Color captionColor = Color.White;

                    // Selected or highlighted captions are drawn in white with some transparency.
                    if (!(state != GameButtonState.ClickableNormal && state != GameButtonState.ClickableHighlighted
                          && state != GameButtonState.NonClickableNormal && state != GameButtonState.NonClickableHighlighted))
                    {
                        if (buttonSelected[buttons[i]] || state == GameButtonState.ClickableHighlighted || state == GameButtonState.NonClickableHighlighted || curKeyboardButton == buttons[i])
                        {
                            captionColor = new Color(255, 255, 255, 135);
                        }
                    }
                    // otherwise draw a gray away shade.  
                    else
                    {
                        captionColor = new Color(100, 100, 100, 255);
                    }

                    // Add text to the list.
                    if (button.ButtonFont != null && button.ButtonFont.Length > 0)
                    {
                        var font = AssetHelper.GetBMFont(button.ButtonFont);
                        float width = tex.Width * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;
                        float height = tex.Height * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;
                        Rectangle buttonRect = new Rectangle((int)(button.Center.X - (width / 2f) + 0.5f), 
                            (int)(button.Center.Y - (height / 2f) + 0.5f),
                            (int)(width + 0.5f), (int)(height + 0.5f));

                        if (button.TextRectangle.HasValue)
                        {

                            buttonRect = new Rectangle((int)(button.Center.X - (tex.Width / 2) + button.TextRectangle.Value.Left + 0.5f),
                                (int)(button.Center.Y - (tex.Height / 2) + button.TextRectangle.Value.Top + 0.5f), 
                                button.TextRectangle.Value.Width, button.TextRectangle.Value.Height);
                        }

                        textCalls.Add(new WrappedTextCall(button.Caption,
                            buttonRect,
                            FontMode.Center,
                            VerticalAlign.Center,
                            captionColor * opacity, button.CaptionMultiline));
                        anymultiline = true;
                    }
                }
            }

            //then draw captions of ungrouped buttons
            for (int j = 0; j < buttons.Length; j++)
            {
                // A GroupID of -1 means the button is not in a group and has its caption drawn
                // here.
                GameButton button = DrawMode.Buttons[buttons[j]];
                if (button.GroupID == -1)
                {
                    Texture2D tex = AssetHelper.GetTexture(button.ButtonTex);

                    if (state != GameButtonState.NonClickableInvisible && state != GameButtonState.ClickableInvisible)
                    {
                        // Active buttons keep their caption color, and selected or highlighted
                        // ones use the same color at alpha 135. Any other state is drawn in grey.
                        Color color = button.CaptionColor;

                        // set it to the original text color in specific situations.
                        if (!(state != GameButtonState.ClickableNormal && state != GameButtonState.ClickableHighlighted
                              && state != GameButtonState.NonClickableNormal && state != GameButtonState.NonClickableHighlighted))
                        {
                            if (buttonSelected[buttons[j]] || state == GameButtonState.ClickableHighlighted || state == GameButtonState.NonClickableHighlighted || curKeyboardButton == buttons[j])
                            {
                                color = new Color(button.CaptionColor, 135);
                            }
                        }
                        // otherwise do a gray.  
                        else
                        {
                            color = new Color(100, 100, 100, 255);
                        }

                        if (button.ButtonFont != null && button.ButtonFont.Length > 0)
                        {
                            var font = AssetHelper.GetBMFont(button.ButtonFont);
                            float width = tex.Width * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;
                            float height = tex.Height * DraronorGameComponent.BUTTON_TEXT_SCALE_CONST;
                            Rectangle buttonRect = new Rectangle((int)(button.Center.X - (width / 2f) + 0.5f),
                                (int)(button.Center.Y - (height / 2f) + 0.5f),
                                (int)(width + 0.5f), (int)(height + 0.5f));

                            if (button.TextRectangle.HasValue)
                            {
                                // The text rectangle is relative to the texture's top left. For
                                // the currency button, with a text rectangle of (65, 5, 150, 80),
                                // the caption box starts at Center.X minus half the texture width
                                // plus 65 and is 150 by 80.
                                buttonRect = new Rectangle((int)(button.Center.X - (tex.Width / 2) + button.TextRectangle.Value.Left + 0.5f),
                                    (int)(button.Center.Y - (tex.Height / 2) + button.TextRectangle.Value.Top + 0.5f),
                                    button.TextRectangle.Value.Width, button.TextRectangle.Value.Height);
                            }

                            batch.DrawWrappedString(button.Caption,
                                buttonRect,
                                FontMode.Center,
                                VerticalAlign.Center,
                                color * opacity, button.CaptionMultiline, font);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the view state together with the model. Results are stored as strings, and every
        /// key written here is read back by LoadSettings except EMATargetRundCurrency.
        /// </summary>
        public override void SaveSettings(Dictionary<string, object> dict)
        {
            base.SaveSettings(dict);
            boardController.SaveSettings(dict);
            messageHelper.SaveSettings(dict);
            // The view state is stored as an int, so reordering or inserting
            // GameViewAnimationState values changes the meaning of saved games.
            dict["GameAnimState"] = Convert.ToInt32(GameViewAnimationState);
            // The round and whole-game results are saved so a game restored during counting or at
            // game over can show them again.
            dict["playerHandResult"] = SerializationHelpers.GetStringMoveList(playerHandResult);
            dict["aiHandResult"] = SerializationHelpers.GetStringMoveList(aiHandResult);
            dict["cribResult"] = SerializationHelpers.GetStringMoveList(cribResult);
            dict["gamePlayerHandResult"] = SerializationHelpers.GetStringMoveList(gamePlayerHandResult);
            dict["gameAiHandResult"] = SerializationHelpers.GetStringMoveList(gameAiHandResult);
            dict["gameCribResult"] = SerializationHelpers.GetStringMoveList(gameCribResult);
            dict["GameInProgress"] = GameInProgress;
            dict["AchivmentAwarded"] = AchivmentAwarded;
            dict["StartRoundCurrency"] = StartRoundCurrency;
            dict["EMATargetRundCurrency"] = EMATargetRundCurrency;
            dict["AIScore"] = AIScore;
            dict["HumanScore"] = HumanScore;
            dict["ShowTutorial"] = ShowTutorial;
            dict["TutotrialPageIndex"] = tutorialDialog.currentPage;
            dict["RoundCurrency"] = RoundCurrency;
        }



        /// <summary>
        /// Restores a saved game. The model is loaded first, then the views are rebuilt, then
        /// counting results, view state, scores and tutorial state are read.
        /// </summary>
        public override void LoadSettings(Dictionary<string, object> dict)
        {
            try
            {
                // A save without GameAnimState leaves the current state as it is.
                if (dict.ContainsKey("GameAnimState"))
                {
                    // The model loads before InitGame so the views are built over the restored
                    // table and hands.
                    base.LoadSettings(dict);
                    InitGame(Table);
                    boardController.LoadSettings(dict);
                    messageHelper.LoadSettings(dict);
                    playerHandResult = SerializationHelpers.GetMovesFromString(dict["playerHandResult"].ToString());
                    aiHandResult = SerializationHelpers.GetMovesFromString(dict["aiHandResult"].ToString());
                    cribResult = SerializationHelpers.GetMovesFromString(dict["cribResult"].ToString());
                    gamePlayerHandResult = SerializationHelpers.GetMovesFromString(dict["gamePlayerHandResult"].ToString());
                    gameAiHandResult = SerializationHelpers.GetMovesFromString(dict["gameAiHandResult"].ToString());
                    gameCribResult = SerializationHelpers.GetMovesFromString(dict["gameCribResult"].ToString());
                    GameViewAnimationState = (GameViewAnimationState)Convert.ToInt32(dict["GameAnimState"]);
                    // A game saved during the discard is restored as waiting for discards, because
                    // the deal animation state cannot be rebuilt.
                    if (Table.TableState == TableState.MoveToCrib)
                    {
                        GameViewAnimationState = GameViewAnimationState.MoveToCrib;
                    }
                    // Scores are set after the model load, so the saved values are the ones shown
                    // on the board.
                    HumanScore = Convert.ToInt32(dict["HumanScore"]);
                    AIScore = Convert.ToInt32(dict["AIScore"]);
                    this.GameInProgress = Convert.ToBoolean(dict["GameInProgress"]);
                    this.AchivmentAwarded = Convert.ToBoolean(dict["AchivmentAwarded"]);
                    this.StartRoundCurrency = Convert.ToInt32(dict["StartRoundCurrency"]);
                    this.RoundCurrency = Convert.ToInt32(dict["RoundCurrency"]);
                    // A tutorial that was open when the game was saved is opened again on the
                    // saved page the next time the screen becomes visible.
                    this.ShowTutorial = this.showTutorialFromTombstone = Convert.ToBoolean(dict["ShowTutorial"]);
                    this.tutorialPageIndex = Convert.ToInt32(dict["TutotrialPageIndex"]);
                }
            }
            catch (Exception)
            {
                // Any failure while reading, such as a missing key or a bad conversion, drops the
                // saved game: it is no longer in progress and the next launch does not open on
                // this screen.
                this.GameInProgress = false;
                AppSettingsManager.AppSettings.StartOnGameScreen = false;
            }
        }

        /// <summary>
        /// Read and written through the banner controller, so every screen that uses it sees the
        /// same value.
        /// </summary>
        bool DisableBanners
        {
            get => AdManager.Instance.BannerAdController.DisableBanners;
            set => AdManager.Instance.BannerAdController.DisableBanners = value;
        }

        /// <summary>
        /// Used whenever a dialog opens or the screen leaves, so a banner does not stay on screen
        /// behind it.
        /// </summary>
        void RemoveBanners()
        {
            AdManager.Instance.BannerAdController.RemoveBanners();
        }

        static bool bShowAd = true;
    }
}
