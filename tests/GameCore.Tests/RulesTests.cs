/*
 * Tests cribbage rules on the Table game model, one phase at a time: the cut for deal, the deal,
 * discards to the crib, the starter, pegging, counting hands and crib, game end with skunk, AI
 * choices, card group hashing and saving. Rather than play whole games, each test builds a
 * two-player table, puts chosen cards straight into the deck, hands, crib or table pile, and then
 * calls a single table method. The helpers parse short card text, make the human and AI table,
 * build a move from a hand onto the end of the table pile, and round-trip a table through its save
 * dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Cribbage.Common.GameModel;
using Xunit;

namespace GameCore.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Cards written as rank and suit, e.g. "5H TC JS AD".
        /// </summary>
        static List<Card> C(string cards)
        {
            // The rank letter indexes Rank.Ranks and the suit letter Suit.Suits by position in
            // these strings; e.g. "TC" takes rank 9 and suit 0.
            return cards.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)
                        .Select(s => new Card(Rank.Ranks["A23456789TJQK".IndexOf(s[0])], Suit.Suits["CDHS".IndexOf(s[1])]))
                        .ToList();
        }

        /// <summary>
        /// A game as the game model starts it: the human at 0, the AI at 1.
        /// </summary>
        static Table NewTable(AIDifficulty difficulty = AIDifficulty.Easy)
        {
            var table = new Table();
            table.StartNewGame(1);
            table.AddAIPlayer(new AIPlayer(table, difficulty));
            return table;
        }

        static void GiveStartHand(Player player, string cards)
        {
            foreach (var card in C(cards))
            {
                player.AddStartHandCard(card);
            }
        }

        static Move Play(Table table, int player, int index)
        {
            // The destination index is the current pile size, so the card is placed on the end of
            // the table pile.
            return new Move(PlacmentType.Hand, PlacmentType.Table, index, table.TableCards.Cards.Count, player);
        }

        static Table Reload(Table table)
        {
            // Save writes the whole table into the dictionary and Load builds a new Table from it,
            // so the returned table shares nothing with the old one.
            var dict = new Dictionary<string, object>();
            table.Save(dict);
            return Table.Load(dict);
        }

        [Theory]
        [InlineData("5H", "KC", 0)]
        [InlineData("KC", "5H", 1)]
        [InlineData("5H", "5S", -1)]
        public void CutForDeal_LowestWinsCrib_TieRecuts(string humanCard, string aiCard, int cribIndex)
        {
            var table = NewTable();
            // The human cuts the first card and the AI the next; 9D keeps a card in the deck.
            table.Deck.Cards = C(humanCard + " " + aiCard + " 9D");

            // Both cuts take deck index 0, the first by player 0 and the second by player 1.
            table.ExecuteStartCompetitionMove(new Move(PlacmentType.Deck, PlacmentType.Hand, 0, 0, 0));
            table.ExecuteStartCompetitionMove(new Move(PlacmentType.Deck, PlacmentType.Hand, 0, 0, 1));

            Assert.Equal(cribIndex, table.PlayerCribIndex);
            // A tied cut leaves no crib owner (-1) and sends the table back to choosing the
            // player, which is a recut.
            Assert.Equal(cribIndex < 0 ? TableState.ChoosePlayer : TableState.DealCards, table.TableState);
            // The cut cards go back into the deck, which is why it still has three cards and every
            // hand is empty.
            Assert.Equal(3, table.Deck.Cards.Count);
            Assert.All(table.Players, p => Assert.Empty(p.Cards));
        }

        [Fact]
        public void DealGivesSixCardsEach_HumanFaceUp_AiFaceDown()
        {
            var table = NewTable();

            table.DealCards();

            Assert.Equal(TableState.MoveToCrib, table.TableState);
            Assert.All(table.Players, p => Assert.Equal(6, p.StartHandCard.Count));
            Assert.All(table.Players[0].Cards, c => Assert.False(c.IsFaceDown));
            Assert.All(table.Players[1].Cards, c => Assert.True(c.IsFaceDown));
            var all = table.Deck.Cards.Concat(table.Players.SelectMany(p => p.Cards)).ToList();
            // Deck and hands together hold 52 distinct cards: 40 left in the deck plus six for
            // each player.
            Assert.Equal(52, all.Distinct().Count());
            Assert.Equal(40, table.Deck.Cards.Count);
        }

        [Fact]
        public void DiscardToCrib_FourInCrib_NonDealerLeads()
        {
            var table = NewTable();
            // The AI deals, so the human is non-dealer and must lead the play, as
            // CurrentPlayerIndex 0 checks.
            table.PlayerCribIndex = 1;
            table.DealCards();

            table.ExecuteMoveToCrib(new Move(PlacmentType.Hand, PlacmentType.Crib, 0, 0, 0));
            // Source index 0 again because the hand closed up after the first discard; destination
            // 1 because the crib already holds one card.
            table.ExecuteMoveToCrib(new Move(PlacmentType.Hand, PlacmentType.Crib, 0, 1, 0));
            foreach (var move in ((AIPlayer)table.Players[1]).GetCribCardMove())
            {
                table.ExecuteMoveToCrib(move);
            }

            Assert.Equal(4, table.Crib.Cards.Count);
            Assert.All(table.Crib.Cards, c => Assert.True(c.IsFaceDown));
            Assert.All(table.Players, p => Assert.Equal(4, p.Cards.Count));
            Assert.All(table.Players, p => Assert.Equal(4, p.StartHandCard.Count));
            Assert.Equal(TableState.SetGameDeck, table.TableState);
            Assert.Equal(0, table.CurrentPlayerIndex);
        }

        [Theory]
        [InlineData("JH", 2)]
        [InlineData("QH", 0)]
        public void Starter_JackScoresHisHeelsForDealer(string starter, int dealerScore)
        {
            var table = NewTable();
            table.PlayerCribIndex = 1;
            // The starter is the last card in the list, which ShowTopDeckCard turns up.
            table.Deck.Cards = C("2C 3C " + starter);

            table.ShowTopDeckCard();

            Assert.Equal(C(starter)[0], table.StarterCard);
            Assert.False(table.StarterCard.IsFaceDown);
            // A jack starter gives the dealer, player 1, two points; any other rank gives nothing.
            Assert.Equal(dealerScore, table.Players[1].TotalScore);
            Assert.Equal(0, table.Players[0].TotalScore);
            Assert.Equal(0, table.CurrentPlayerIndex);
            Assert.Equal(TableState.Play, table.TableState);
        }

        [Theory]
        [InlineData("5C", "KD", 2)]          // fifteen
        [InlineData("KC QD 5H", "6S", 2)]    // 31
        [InlineData("7C", "7D", 2)]          // pair
        [InlineData("7C 7D", "7H", 6)]       // pair royal
        [InlineData("7C 7D 7H", "7S", 12)]   // four of a kind
        [InlineData("3C 5D", "4H", 3)]       // run of three in any order
        [InlineData("4C 5D 6H", "3S", 4)]    // the longest run scores
        [InlineData("4C 6D", "5H", 5)]       // fifteen and run
        [InlineData("7C 9D", "7H", 0)]       // no pair once a card lies between
        public void Pegging_ScoresWhatTheNewCardCompletes(string played, string card, int score)
        {
            var table = NewTable();
            // The played string is the pile already on the table. Counts: K Q 5 = 25 plus 6 is 31,
            // and 4 6 plus 5 is both 15 and the run 4-5-6.
            table.TableCards.Cards = C(played);
            // Both players still hold a card after the play, so the human's card is not the last
            // one in either hand.
            table.Players[0].Cards = C(card + " AC");
            table.Players[1].Cards = C("AS");

            var results = table.ExacuteMoveToTable(Play(table, 0, 0));

            // The score worked out from the move results must match what was added to the player.
            Assert.Equal(score, table.ScoreCalculator.GetScoreFromMoveResults(results));
            Assert.Equal(score, table.Players[0].TotalScore);
        }

        [Fact]
        public void Pegging_PointsThatReach121_EndTheGame()
        {
            var table = NewTable();
            table.TableCards.Cards = C("5C");
            table.Players[0].Cards = C("KD AC");
            table.Players[1].Cards = C("AS");
            // 119 plus 2 for the fifteen 5 + K makes 121, which ends the game.
            table.Players[0].TotalScore = 119;

            table.ExacuteMoveToTable(Play(table, 0, 0));

            Assert.Equal(TableState.EndGame, table.TableState);
            Assert.Same(table.Players[0], table.WinGamePlayer);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Pegging_GoScoresLastCard_CountResets_OtherPlayerLeads(bool saveAndLoad)
        {
            // The 8 makes 28; the human holds a 6 and the AI a 7, so nobody can play.
            var table = NewTable();
            table.TableCards.Cards = C("TC TD");
            table.Players[0].Cards = C("8H 6H");
            table.Players[1].Cards = C("7S");

            // 10 + 10 + 8 = 28; the 6 would make 34 and the 7 would make 35, so the human's 8 is
            // the last card and scores one point.
            var results = table.ExacuteMoveToTable(Play(table, 0, 0));
            // The theory runs with and without a save and load before UpdatePlayersMoves, so the
            // pegging state must survive a reload for both go states to be found.
            if (saveAndLoad)
            {
                table = Reload(table);
            }
            table.UpdatePlayersMoves();

            Assert.Contains(results, r => r.Type == ResultMoveScoreType.AddLastCard);
            Assert.Equal(1, table.Players[0].TotalScore);
            Assert.All(table.Players, p => Assert.Equal(PlayerState.Go, p.PlayerState));
            Assert.True(table.CanClearTable);

            table.ClearTable();

            Assert.Empty(table.TableCards.Cards);
            // The human played the last card, so after the count resets the AI leads.
            Assert.Equal(1, table.CurrentPlayerIndex);
            Assert.All(table.Players, p => Assert.Equal(PlayerState.CanMove, p.PlayerState));
        }

        /// <summary>
        /// E.g. "3C 3D 4H 5S" with K: two runs 3-4-5 make 6, the pair of threes 2, and the fifteens
        /// 3+3+4+5 and 5+K make 4, for 12 in total.
        /// </summary>
        [Theory]
        [InlineData("7C 8D 4H 3S", "KC", false, 4)]   // fifteens 7+8, 8+4+3
        [InlineData("QC QD 2H 4S", "8H", false, 2)]   // pair
        [InlineData("6C 6D 6H KS", "AH", false, 6)]   // pair royal
        [InlineData("KC QD JH 2S", "4D", false, 3)]   // run
        [InlineData("3C 3D 4H 5S", "KC", false, 12)]  // double run 8, fifteens 4
        [InlineData("5C 5D 5H JS", "5S", false, 29)]  // fifteens, four of a kind, nobs
        [InlineData("JD 2C 4S 6H", "8D", false, 1)]   // nobs
        [InlineData("2H 4H 6H 8H", "KC", false, 4)]   // four-card flush in the hand
        [InlineData("2H 4H 6H 8H", "TH", false, 5)]   // five-card flush
        [InlineData("2H 4H 6H 8H", "KC", true, 0)]    // the crib needs five for a flush
        [InlineData("2H 4H 6H 8H", "TH", true, 5)]
        [InlineData("AH 2H 5H AS", "5S", false, 4)]   // S1: two pairs whose summed hashes collide
        [InlineData("7H KS 6H 9C", "8C", false, 8)]   // S1: two colliding fifteens and a run of four
        [InlineData("8C 5C 9C 7C", "TC", false, 13)]  // S1
        public void Show_CountsHandAndCrib(string cards, string starter, bool crib, int score)
        {
            var table = NewTable();
            // Only the starter is placed in the deck.
            table.Deck.Cards = C(starter);
            if (crib)
            {
                table.Crib.Cards = C(cards);
                table.CountCribCards(0);
            }
            else
            {
                table.Players[0].Cards = C(cards);
                table.CountHandCards(0);
            }

            Assert.Equal(score, table.Players[0].TotalScore);
        }

        [Theory]
        [InlineData(115, 95, false, false)]
        [InlineData(118, 90, true, true)]
        [InlineData(118, 91, true, false)]   // S3: 91 is no skunk
        public void GameEndsAt121_SkunkBelow91(int humanScore, int aiScore, bool ended, bool skunk)
        {
            var table = NewTable();
            // A manager holding one skunk-win achievement at GameConst.SMALL_SKUNK; the last
            // assertion requires it to agree with table.IsSkunk.
            var achievements = new AchievmentManager(new List<Achievement> { new Achievement(AchievementType.SkunkWin, GameConst.SMALL_SKUNK) });
            table.Players[0].TotalScore = humanScore;
            table.Players[1].TotalScore = aiScore;

            // 115 + 5 = 120 leaves the game running, while 118 + 5 goes past 121 and ends it.
            table.Players[0].AddScore(5);

            Assert.Equal(ended, table.CheckGameEnd(0));
            // A score that ends the game is stored as exactly 121, not 123.
            Assert.Equal(ended ? 121 : 120, table.Players[0].TotalScore);
            Assert.Equal(ended, table.WinGamePlayer == table.Players[0]);
            Assert.Equal(skunk, table.IsSkunk);
            Assert.Equal(skunk, ended && achievements.CheckSkunkWinAchivement(AchievementType.SkunkWin, aiScore));
        }

        [Theory]
        [InlineData(AIDifficulty.Easy)]
        [InlineData(AIDifficulty.Medium)]
        [InlineData(AIDifficulty.Hard)]
        public void AiMovesAreLegal(AIDifficulty difficulty)
        {
            var table = NewTable(difficulty);
            var ai = (AIPlayer)table.Players[1];
            GiveStartHand(ai, "5C 5D 5H JS 2C 9D");

            // Medium draws its two discards from the whole hand.
            var discarded = new HashSet<Card>();
            // Runs only for Medium: fifty draws from copies of the full hand, collecting every
            // card it ever chooses to discard. Nothing is moved into the crib during these draws.
            for (int i = 0; difficulty == AIDifficulty.Medium && i < 50; i++)
            {
                var hand = ai.Cards.ToList();
                foreach (var move in ai.GetCribCardMove())
                {
                    discarded.Add(hand[move.SourceIndex]);
                    // The second move's index refers to the hand after the first discard is
                    // removed, so the copy must shrink in step.
                    hand.RemoveAt(move.SourceIndex);
                }
            }
            // For Easy and Hard the loop never runs, so nothing is collected; Medium must have
            // discarded each of the six cards at some point.
            Assert.Equal(difficulty == AIDifficulty.Medium ? 6 : 0, discarded.Count);

            // The AI discards first, to an empty crib.
            foreach (var move in ai.GetCribCardMove())
            {
                table.ExecuteMoveToCrib(move);
            }

            Assert.Equal(2, table.Crib.Cards.Count);
            // Compared after sorting by name: the four kept cards and the two in the crib must be
            // exactly the six dealt, with none lost or doubled.
            Assert.Equal(C("5C 5D 5H JS 2C 9D").OrderBy(c => c.ToString()), ai.Cards.Concat(table.Crib.Cards).OrderBy(c => c.ToString()));
            if (difficulty == AIDifficulty.Hard)
            {
                // Hard keeps 5 5 5 J and throws out 2 and 9.
                Assert.Equal(C("2C 9D"), table.Crib.Cards);
            }

            // At 25 only the 6 keeps the count within 31.
            table.TableCards.Cards = C("KC QD 5S");
            ai.Cards = C("KH QH JH 6C");

            // K, Q and J would each bring 25 to 35, so index 3, the 6, is the only legal play.
            Assert.Equal(3, ai.GetMoveToTable().SourceIndex);

            // Medium and hard peg the ten that makes fifteen, whatever follows it in the hand.
            table.TableCards.Cards = C("5S");
            ai.Cards = C("TH 2C 3C 4C");
            // Repeated ten times, so a choice that changed between calls would likely show up;
            // Easy is not checked.
            for (int i = 0; difficulty != AIDifficulty.Easy && i < 10; i++)
            {
                Assert.Equal(0, ai.GetMoveToTable().SourceIndex);
            }
        }

        [Fact]
        public void CardGroupHash_IgnoresOrder()
        {
            var deck = DeckGenerator.GenerateDeck();
            // Enumerable.Reverse leaves deck.Cards as it was and gives the same 52 cards in the
            // opposite order.
            var reversed = new CardGroup(Enumerable.Reverse(deck.Cards).ToList());

            Assert.Equal(deck.GetHashCode(), reversed.GetHashCode());
        }

        [Fact]
        public void SaveLoad_RoundTrip_AndOlderSaveStillLoads()
        {
            var table = NewTable(AIDifficulty.Hard);
            GiveStartHand(table.Players[0], "5C 5D 5H JS");
            GiveStartHand(table.Players[1], "2C 3D 4H 9S");
            table.Players[0].Cards.RemoveAt(0);
            table.TableCards.Cards = C("5C");
            table.Crib.Cards = C("KC KD KH KS");
            table.Players[0].PlayerName = "You";
            table.Players[0].AddScore(17);
            table.Players[1].AddScore(9);
            table.PlayerCribIndex = 1;
            table.StartPlayerIndex = 1;
            table.CurrentPlayerIndex = 1;
            var saved = new Dictionary<string, object>();
            table.Save(saved);

            var loaded = Table.Load(saved);
            var again = new Dictionary<string, object>();
            loaded.Save(again);

            // Saving the loaded table again must give the same entries, so Load loses nothing that
            // Save writes.
            Assert.Equal(saved, again);
            Assert.Equal(AIDifficulty.Hard, ((AIPlayer)loaded.Players[1]).Difficulty);
            // The card removed before saving stays removed, and the order of the rest is kept.
            Assert.Equal(C("5D 5H JS"), loaded.Players[0].Cards);

            // Dropping these keys stands for a save written without them; the table must still
            // load, with a start index of 0, no winner, and the scores kept.
            saved.Remove("startPlayerIndex");
            saved.Remove("winGamePlayerIndex");
            var older = Table.Load(saved);

            Assert.Equal(0, older.StartPlayerIndex);
            Assert.Null(older.WinGamePlayer);
            Assert.Equal(17, older.Players[0].TotalScore);
        }

        [Fact]
        public void FinishedGame_LoadsWithItsWinner()
        {
            var table = NewTable();
            table.Players[0].AddScore(121);
            table.Players[1].AddScore(100);
            // Player 0 reached 121, so this check records them as the winner before saving.
            table.CheckGameEnd(0);

            var loaded = Reload(table);

            Assert.Same(loaded.Players[0], loaded.WinGamePlayer);
            // After loading, the game counts as ended even when the check is made for player 1.
            Assert.True(loaded.CheckGameEnd(1));
        }
    }
}
