using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cribbage.Common.GameModel;
using Cribbage.Common.Screens.Dialogs;
using Cribbage.GameModel;
using Cribbage.GameModel.View;
using Cribbage.Screens;
using Cribbage.Screens.Dialogs;
using Draronor;
using GameCore;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using WombatUIHelpers;
using Xunit;

namespace Cribbage.Tests
{
    /// <summary>
    /// Matches played on the game screen as the program joins it: started from the difficulty dialog,
    /// cards and buttons tapped through the screen's input, time stepped through its Update. Deals are
    /// set right after the screen deals them, before their cards are laid out.
    /// </summary>
    [Collection("Game")]
    public class MatchTests : IDisposable
    {
        static readonly FieldInfo touchFrame = typeof(DraronorGameComponent).GetField("touchFrame", BindingFlags.NonPublic | BindingFlags.Instance);
        readonly GameFixture fixture;
        TimeSpan time;
        float cribWait, gameOverWait;

        public MatchTests(GameFixture fixture)
        {
            this.fixture = fixture;
            // The server's cross-promo popup is left to the cross-promo tests: this screen does not
            // look for one here.
            fixture.Run(() => typeof(AdPopupDialogBase).GetField("_timeUntilNextUpdate", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(typeof(GameModelUI).GetField("popupAdDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Model), double.MaxValue));
        }

        GameModelUI Model
        {
            get { return fixture.Game.GetGameModel<GameModelUI>(); }
        }

        AppSettings Settings
        {
            get { return AppSettingsManager.AppSettings; }
        }

        /// <summary>
        /// Open dialogs closed as Escape closes them, then back to the main menu as the menu button
        /// does, so no test finds the screen mid-match.
        /// </summary>
        public void Dispose()
        {
            fixture.Run(() =>
            {
                for (var open = Model.ActiveChild; open != null && Model.Visible; open = Model.ActiveChild)
                {
                    while (open.ActiveChild != null)
                        open = open.ActiveChild;
                    open.OnBackButton();
                    Frames(20);
                }
                if (Model.Visible)
                    Model.ButtonSelected(0);
                Frames(40);
            });
        }

        /// <summary>
        /// A new match against the hard computer (whose play is certain) from the main menu's
        /// difficulty dialog, on the game screen.
        /// </summary>
        void StartMatch()
        {
            fixture.Run(() =>
            {
                var dialog = fixture.Game.GetGameModel<DifficultyDialog>();
                dialog.ButtonSelected(dialog.HARD_BUTTON);
            });
            fixture.Frames(40);
            fixture.Run(() =>
            {
                if (Model.ActiveChild is GameStartDialog start)
                    start.ButtonSelected(start.PLAY_BUTTON);
            });
            fixture.Frames(30);
        }

        void Step(float seconds = 0.05f)
        {
            time += TimeSpan.FromSeconds(seconds);
            var gameTime = new GameTime(time, TimeSpan.FromSeconds(seconds));
            if (Model.GameViewAnimationState == GameViewAnimationState.StartCountCrib)
                cribWait += seconds;
            if (Model.Table.TableState == TableState.EndGame && Model.GameViewAnimationState < GameViewAnimationState.ShowingGameOverAnimation && Model.ActiveChild == null)
                gameOverWait += seconds;
            // As the game's frame does: transitions, then the screen and its open dialogs.
            for (DraronorGameComponent component = Model; component != null; component = component.ActiveChild)
            {
                component.AdvanceTransition(seconds);
                if (component.Visible)
                    component.Update(gameTime);
            }
            fixture.Game.Batch.Begin(Model.DrawMode.Transform);
            Model.Draw(gameTime);
            fixture.Game.Batch.End();
        }

        void Until(Func<bool> done, float seconds = 30)
        {
            for (float t = 0; t < seconds; t += 0.05f)
            {
                if (done())
                    return;
                Step();
            }
            Assert.True(done(), "timed out in " + Model.Table.TableState + "/" + Model.GameViewAnimationState + ", dialog " + Model.ActiveChild);
        }

        /// <summary>
        /// A finger down and up at a point of the screen's virtual area: the window's touches as the
        /// screen reads them, its reading of the last frame forgotten.
        /// </summary>
        void Tap(Vector2 point)
        {
            var touches = fixture.Game.ScreenTouches;
            foreach (var state in new[] { TouchLocationState.Pressed, TouchLocationState.Released, TouchLocationState.Invalid })
            {
                touches.Clear();
                if (state != TouchLocationState.Invalid)
                    touches.Add(new TouchLocation(1, state, Vector2.Transform(point, Model.DrawMode.Transform)));
                touchFrame.SetValue(Model, -1);
                Step(0.02f);
            }
        }

        /// <summary>
        /// Where the human's card of the given index lies once the hand is laid out.
        /// </summary>
        Vector2 HandCard(int index)
        {
            int count = Model.HumanPlayer.Cards.Count, step = CardGroupView.CARD_WIDTH + CardGroupView.CARDS_SPACE;
            return new Vector2(CardGroupView.LANDSCAPE_PLAYER1_DECK.X - (count * step + step) / 2f + step + index * step, CardGroupView.LANDSCAPE_PLAYER1_DECK.Y);
        }

        static List<Card> Cards(string text)
        {
            return text.Split(' ').Select(s => new Card(Rank.Ranks["A23456789TJQK".IndexOf(s[0])], Suit.Suits["CDHS".IndexOf(s[1])])).ToList();
        }

        /// <summary>
        /// Cuts, then deals these hands and this starter in place of the shuffled ones, with the crib
        /// to cribOwner; the scores start from the given totals.
        /// </summary>
        void Deal(string human, string ai, string starter, int cribOwner, int humanScore = 0, int aiScore = 0)
        {
            if (Model.Table.TableState == TableState.ChoosePlayer)
            {
                Until(() => Model.HumanMove);
                Tap(new Vector2(540, 500));
            }
            // Dealt, not yet laid out (the first round passes through the deck's move first).
            Until(() => Model.Table.TableState == TableState.MoveToCrib && (Model.GameViewAnimationState == GameViewAnimationState.MoveCutDeckToTableDeck
                || Model.GameViewAnimationState == GameViewAnimationState.DealCards));
            var table = Model.Table;
            var hands = new[] { Cards(human), Cards(ai) };
            var dealt = hands[0].Concat(hands[1]).Concat(Cards(starter)).ToList();
            for (int i = 0; i < 2; i++)
            {
                table.Players[i].Cards.Clear();
                table.Players[i].StartHandCard.Clear();
                foreach (var card in hands[i])
                {
                    if (i == 0)
                        card.SetFaceUp();
                    else
                        card.SetFaceDown();
                    table.Players[i].AddStartHandCard(card);
                }
            }
            table.Deck.Cards = DeckGenerator.GenerateDeck().Cards.Where(c => !dealt.Contains(c)).Concat(Cards(starter)).ToList();
            table.Deck.SetAllFaceDown();
            table.PlayerCribIndex = table.CurrentPlayerIndex = cribOwner;
            table.Players[0].TotalScore = Model.HumanScore = humanScore;
            table.Players[1].TotalScore = Model.AIScore = aiScore;
            Until(() => Model.GameViewAnimationState == GameViewAnimationState.MoveToCrib);
        }

        /// <summary>
        /// Picks the two cards and confirms them to the crib; a tap while cards still move is lost,
        /// so each is tapped until it is up.
        /// </summary>
        void Discard(int first, int second)
        {
            var hand = Model.HumanPlayer.Cards.ToList();
            foreach (var index in new[] { first, second })
            {
                Until(() =>
                {
                    if (!hand[index].Selected)
                        Tap(HandCard(index));
                    return hand[index].Selected;
                });
            }
            Tap(new Vector2(800 + CardGroupView.BANNER_OFFSET, 630));
            Assert.Equal(4, Model.HumanPlayer.Cards.Count);
        }

        /// <summary>
        /// Pegs the first card that fits on the human's turns and taps through the show (or lets it
        /// run), until the round's summary or the game's end.
        /// </summary>
        void PlayOut(Func<bool> done = null, bool tapShow = true)
        {
            done = done ?? (() => Model.ActiveChild is GameOverDialog || Model.Table.TableState == TableState.EndGame);
            for (int i = 0; i < 2000 && !done(); i++)
            {
                var table = Model.Table;
                if (table.TableState == TableState.Play && Model.HumanMove && Model.GameViewAnimationState == GameViewAnimationState.Play)
                {
                    var playable = Model.HumanPlayer.Cards.FindIndex(c => table.Value + c.Value <= 31);
                    if (playable >= 0)
                        Tap(HandCard(playable));
                }
                else if (table.TableState == TableState.ShowHand && tapShow)
                {
                    Tap(new Vector2(800, 320));
                }
                Step(0.25f);
            }
            Assert.True(done(), "stopped in " + Model.Table.TableState + "/" + Model.GameViewAnimationState);
        }

        /// <summary>
        /// Closes the summary of a round with its OK button, which deals the next round.
        /// </summary>
        void NextRound()
        {
            var summary = (GameOverDialog)Model.ActiveChild;
            summary.ButtonSelected(summary.OK_BUTTON);
        }

        /// <summary>
        /// Whole frames of the game, from its own thread.
        /// </summary>
        void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                fixture.Game.RunOneFrame();
        }

        [Fact]
        public void ARoundGoesFromTheCutThroughPeggingAndTheShowToTheNextDeal()
        {
            StartMatch();
            fixture.Run(() =>
            {
                Assert.False(Settings.NeedShowTutorialDialog);
                Settings.ShowScoreDialog = true;
                long currency = Settings.Currency, pegging = Settings.PeggingScore, hands = Settings.HandScore, cribs = Settings.CribScore;
                var messages = new List<string>();

                // The computer keeps its three tens and five; it leads, as the human owns the crib.
                Deal("5H TH 2S AS 3C 6H", "TC TD TS 5S AD 2C", "4D", 0);
                Discard(2, 4);
                Until(() => Model.Table.TableState == TableState.Play);
                Assert.Equal(new[] { "TC", "TD", "TS", "5S" }.Select(s => Cards(s)[0]), Model.AiPlayer.Cards);
                // 10; 15 for two; 20 with a pair for the computer; 30, the computer says go; 31 for two.
                PlayOut(() => Model.Table.TableState == TableState.ShowHand);
                Assert.Equal(4, Settings.PeggingScore - pegging);
                Assert.Equal(4, Model.HumanScore);
                Assert.Equal(3, Model.AIScore);

                PlayOut();
                var summary = Assert.IsType<GameOverDialog>(Model.ActiveChild);
                Assert.True(summary.EndRoundMode && summary.HumanCrib);
                // Hand: three fifteens and the run 4-5-6; crib: two runs of four and a pair; the
                // computer's: three fifteens and three of a kind.
                Assert.Equal(new[] { 9, 10, 12 }, new[] { summary.PlayerHand, summary.Crib, summary.OponentHand }.Select(r => r.Sum(s => s.Score)));
                Assert.Equal(23, Model.HumanScore);
                Assert.Equal(15, Model.AIScore);
                Assert.Equal(23, Settings.Currency - currency);
                Assert.Equal(9, Settings.HandScore - hands);
                Assert.Equal(10, Settings.CribScore - cribs);

                NextRound();
                Until(() => Model.GameViewAnimationState == GameViewAnimationState.MoveToCrib);
                Assert.Null(Model.ActiveChild);
                Assert.Equal(1, Model.Table.PlayerCribIndex);
                Assert.Equal(6, Model.HumanPlayer.Cards.Count);
                Assert.Equal(23, Model.HumanPlayer.TotalScore);
            });
        }

        [Fact]
        public void AMatchLeftMidRoundIsSavedAndResumedWhereItWas()
        {
            StartMatch();
            fixture.Run(() =>
            {
                Deal("5H TH 2S AS 3C 6H", "TC TD TS 5S AD 2C", "4D", 0, 40, 30);
                Discard(2, 4);
                PlayOut(() => Model.Table.Value == 20 && Model.HumanMove && Model.GameViewAnimationState == GameViewAnimationState.Play);
            });
            // The window closes: the activity pauses and the settings are written.
            fixture.Pause();
            fixture.Run(() =>
            {
                Assert.True(Settings.StartOnGameScreen);
                // The next start: settings read again, the match loaded while the menu shows, then Resume.
                fixture.Game.StartTransition(CribbageGame.MAIN_MENU_SCREEN_NAME);
                Frames(40);
                AppSettingsManager.LoadSettings();
                Model.StartNewGame();
                Model.LoadSettings(Settings.CurrentGameData);
                fixture.Game.GetGameModel<MainMenuScreen>().ButtonSelected(MainMenuScreen.RESUME_BUTTON);
                Frames(40);

                Assert.Equal(GameTheme.GAMEMODEL_SCREEN_NAME, fixture.Game.CurrentScreenName);
                Assert.True(Model.GameInProgress);
                Assert.Equal(TableState.Play, Model.Table.TableState);
                Assert.Equal(Cards("TH AS 6H"), Model.HumanPlayer.Cards);
                Assert.Equal(Cards("5H 5S"), Model.Table.TableCards.Cards.Skip(1));
                Assert.Equal(new[] { 42, 32 }, new[] { Model.HumanScore, Model.AIScore });
                Assert.Equal(0, Model.Table.CurrentPlayerIndex);

                // The round goes on from there to the same end as if never left.
                PlayOut();
                Assert.Equal(new[] { 40 + 23, 30 + 15 }, new[] { Model.HumanScore, Model.AIScore });

                // The menu button keeps the match for Resume, not for the start.
                NextRound();
                Model.ButtonSelected(0);
                Assert.False(Settings.StartOnGameScreen);
                Assert.True(Convert.ToBoolean(Settings.CurrentGameData["GameInProgress"]));
            });
        }
        /// <summary>
        /// The game's end, from the round that reaches 121 to the game-over dialog.
        /// </summary>
        GameOverDialog PlayToTheEnd(bool tapShow = true)
        {
            gameOverWait = 0;
            PlayOut(() => Model.ActiveChild is GameOverDialog, tapShow);
            // The result waits a second after the last points (every game, not only the first).
            Assert.True(gameOverWait >= 1f, "game over after " + gameOverWait + " s");
            var dialog = (GameOverDialog)Model.ActiveChild;
            Assert.False(dialog.EndRoundMode);
            Assert.False(Model.GameInProgress);
            return dialog;
        }

        [Fact]
        public void AWinAt121IsCountedOnceWithItsRecordAndA91IsNoSkunk()
        {
            StartMatch();
            fixture.Run(() =>
            {
                var achievement = CribbageGame.AchievementManager.GetAchievement(AchievementType.WinFirst);
                achievement.IsUnlocked = false;
                int played = Settings.GamesPlayed, won = Settings.WinningGames, skunks = Settings.SkunkWins, currency;

                // The fifteen the human pegs on the computer's lead ends the game.
                Deal("5H TH 2S AS 3C 6H", "TC TD TS 5S AD 2C", "4D", 0, 119, 91);
                Discard(2, 4);
                var dialog = PlayToTheEnd();

                Assert.True(dialog.HumanWin);
                Assert.Equal(new[] { played + 1, won + 1, skunks }, new[] { Settings.GamesPlayed, Settings.WinningGames, Settings.SkunkWins });
                Assert.True(achievement.IsUnlocked);
                List<Services.LeaderboardEntry> board = null;
                Services.Leaderboards.LoadScores(CribbageGame.RANK_NAME, 1, 100, entries => board = entries);
                Assert.Contains(board, e => e.Name == AppSettingsManager.DraronorSettings.PlayerName && e.Score == Settings.TotalScore);

                // Its video for coins, once a game.
                currency = Settings.Currency;
                Frames(10);
                dialog.ButtonSelected(dialog.FREE_BUTTON);
                Services.VideoAdNetwork.FinishPlaying();
                Frames(10);
                Assert.Equal(currency + 100, Settings.Currency);
                Assert.False(Model.CanPlayVideoAdsOnGameOverDialog);
            });
        }

        [Fact]
        public void AComputerWinOnItsHandCountEndsTheGameOnce()
        {
            for (int game = 0; game < 2; game++)
            {
                StartMatch();
                fixture.Run(() =>
                {
                    int played = Settings.GamesPlayed, won = Settings.WinningGames;
                    // 115 and 3 pegged; the hand's 12 passes 121 while the computer counts first.
                    Deal("5H TH 2S AS 3C 6H", "TC TD TS 5S AD 2C", "4D", 0, 0, 115);
                    Discard(2, 4);
                    var dialog = PlayToTheEnd(false);

                    Assert.False(dialog.HumanWin);
                    Assert.Equal(GameConst.WINNING_SCORE, Model.AiPlayer.TotalScore);
                    Assert.Equal(new[] { played + 1, won }, new[] { Settings.GamesPlayed, Settings.WinningGames });

                    // Its OK leaves for the main menu, with no match left to resume.
                    dialog.ButtonSelected(dialog.OK_BUTTON);
                    Assert.Equal(CribbageGame.MAIN_MENU_SCREEN_NAME, fixture.Game.CurrentScreenName);
                    Assert.False(Convert.ToBoolean(Settings.CurrentGameData["GameInProgress"]));
                });
            }
        }

        [Fact]
        public void HisHeelsScoresForTheDealerAndCanWinTheGame()
        {
            StartMatch();
            fixture.Run(() =>
            {
                // The computer's heels: two points for it, none in the human's pegging.
                long pegging = Settings.PeggingScore;
                Deal("5H TH 2S AS 3C 6H", "TC TD TS 5S AD 2C", "JD", 1);
                Discard(2, 4);
                Until(() => Model.Table.TableState == TableState.Play);
                Assert.Equal(2, Model.AIScore);
                Assert.Equal(pegging, Settings.PeggingScore);
            });
            StartMatch();
            fixture.Run(() =>
            {
                // The human's heels at 119 win the game, and it counts.
                int played = Settings.GamesPlayed, won = Settings.WinningGames;
                Deal("5H TH 2S AS 3C 6H", "TC TD TS 5S AD 2C", "JD", 0, 119);
                Discard(2, 4);
                Assert.True(PlayToTheEnd().HumanWin);
                Assert.Equal(new[] { played + 1, won + 1 }, new[] { Settings.GamesPlayed, Settings.WinningGames });
            });
        }

        [Fact]
        public void FourOfAKindCompletedByTheStarterOrLaidInTheCribIsAwarded()
        {
            StartMatch();
            fixture.Run(() =>
            {
                var achievement = CribbageGame.AchievementManager.GetAchievement(AchievementType.ScoreFourOfKind);
                achievement.IsUnlocked = false;
                // Three sevens in the hand and the starter; the computer lays its two nines beside
                // the human's two in the crib.
                Deal("7C 7D 7H 9C 9D KS", "9H 9S 5C TD JD QC", "7S", 0);
                Discard(3, 4);
                PlayOut(() => Model.GameViewAnimationState == GameViewAnimationState.CountHand1);
                Assert.True(achievement.IsUnlocked);

                achievement.IsUnlocked = false;
                PlayOut();
                Assert.Equal(Cards("9C 9D 9H 9S"), ((GameOverDialog)Model.ActiveChild).Crib.Single(r => r.Type == ResultMoveScoreType.Quads).ScoreCards.Cards.OrderBy(c => c.Suit.Index));
                Assert.True(achievement.IsUnlocked);
            });
        }

        [Fact]
        public void EverySecondRoundEndsWithAnInterstitialUnlessRemoveAdsIsBought()
        {
            StartMatch();
            fixture.Run(() =>
            {
                Settings.ShowScoreDialog = true;
                int before = Services.AdNetwork.InterstitialsShown;
                for (int round = 0; round < 2; round++)
                {
                    cribWait = 0;
                    Deal("5H TH 2S AS 3C 6H", "TC TD TS 5S AD 2C", "4D", 0);
                    Discard(2, 4);
                    PlayOut();
                    // The crib is turned a second after the hands, every round.
                    Assert.True(cribWait >= 1f, "crib after " + cribWait + " s");
                    NextRound();
                }
                Assert.Equal(MainActivity.Current.RemoveAdsProduct.Purchased ? 0 : 1, Services.AdNetwork.InterstitialsShown - before);
            });
        }
    }
}
