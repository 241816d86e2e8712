/*
 * Holds the state of a cribbage game, including the deck, crib, played cards, starter card,
 * players and turn indices, and moves TableState through its phases as callers invoke its methods.
 * A game runs StartNewGame, then ExecuteStartCompetitionMove until every player holds one cut
 * card, when CheckStartCardWinning picks the crib owner or repeats the cut. Then come DealCards,
 * ExecuteMoveToCrib, ShowTopDeckCard, repeated ExacuteMoveToTable with UpdatePlayersMoves and
 * ClearTable, then CountHandCards and CountCribCards, and StartNewRound begins the next deal. The
 * methods do not check TableState themselves, so callers must keep this order. Save and Load
 * assume exactly two players: the human at index 0 and an AIPlayer at index 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cribbage.Common.GameModel;

namespace GameCore
{
    public class Table
    {
        public readonly ScoreCalculator ScoreCalculator;
        public CardGroup Crib;
        public CardGroup TableCards;
        public CardGroup Deck;
        public int PreviousPlayerIndex;
        /// <summary>
        /// Player who leads after the table is cleared; ClearTable puts the turn back here.
        /// </summary>
        public int StartPlayerIndex;
        public int CurrentPlayerIndex;
        /// <summary>
        /// Crib owner for the current deal; set to -1 while a tied cut is repeated.
        /// </summary>
        public int PlayerCribIndex;
        public List<Player> Players;
        /// <summary>
        /// Stays null until CheckGameEnd finds a player at or above the winning score.
        /// </summary>
        public Player WinGamePlayer;
        public bool IsSkunk;
        public Card StarterCard;

        /// <summary>
        /// Like the two properties below, this is true for an empty Players list, since All is
        /// vacuously true.
        /// </summary>
        public bool AllPlayerGoes => Players.All(s => s.PlayerState == PlayerState.Go);

        public bool AllPlayersNoCards => Players.All(s => s.PlayerState == PlayerState.NoCards);

        /// <summary>
        /// True once every player is either Go or NoCards, so nobody can still play onto the
        /// current count.
        /// </summary>
        public bool CanClearTable => Players.All(s => (s.PlayerState != PlayerState.Idle) && s.PlayerState != PlayerState.CanMove);

        public Player CurrentPlayer => Players[CurrentPlayerIndex];

        /// <summary>
        /// Running pegging count, taken from TableCards.GetValue and compared with
        /// GameConst.END_ROUND_VALUE.
        /// </summary>
        public int Value => TableCards.GetValue();

        /// <summary>
        /// Only Table and subclasses change the phase; the static Load sets it directly on the
        /// instance it builds.
        /// </summary>
        public TableState TableState { get; protected set; }

        #region Init methods

        public Table()
        {
            Deck = new CardGroup();
            Crib = new CardGroup();
            TableCards = new CardGroup();
            Players = new List<Player>();
            StartPlayerIndex = 0;
            CurrentPlayerIndex = StartPlayerIndex;
            ScoreCalculator = new ScoreCalculator();
            TableState = TableState.Init;
        }

        /// <summary>
        /// Appends playerCount players to the existing list instead of replacing it; Load relies on
        /// this to place the human at index 0 before adding the AI at 1. The full deck is face down
        /// and shuffled for the cut.
        /// </summary>
        public void StartNewGame(int playerCount)
        {
            Crib = new CardGroup();
            TableCards = new CardGroup();
            Deck = DeckGenerator.GenerateDeck();
            Deck.SetAllFaceDown();
            Deck.Shuffle();
            for (var i = 0; i < playerCount; i++)
            {
                Players.Add(new Player { Index = i });
            }
            TableState = TableState.ChoosePlayer;
            WinGamePlayer = null;
            IsSkunk = false;
        }

        /// <summary>
        /// Builds a fresh shuffled deck and rotates the crib to the next player, so with two
        /// players the crib alternates 0, 1, 0.
        /// </summary>
        public void StartNewRound()
        {
            Crib = new CardGroup();
            TableCards = new CardGroup();
            Deck = DeckGenerator.GenerateDeck();
            Deck.SetAllFaceDown();
            Deck.Shuffle();
            foreach (var player in Players)
            {
                player.NewRound();
            }
            SetNextCribPlayer();
            TableState = TableState.DealCards;
        }
        public void AddAIPlayer(AIPlayer player)
        {
            // Uses the count before adding, so the new index equals the player's list position.
            player.Index = Players.Count;
            Players.Add(player);
        }

        public void ExecuteStartCompetitionMove(Move move)
        {
            // Cut for the crib: the chosen deck card goes face up into the player's hand, and the
            // cut is resolved only once every player holds exactly one card.
            var card = Deck.DealCardAtIndex(move.SourceIndex);
            card.SetFaceUp();
            Players[move.PlayerIndex].AddCard(card);

            if (Players.All(s => s.Cards.Count == 1))
            {
                CheckStartCardWinning();
            }
            else
            {
                SetNextPlayer();
            }
        }

        public void CheckStartCardWinning()
        {
            // Lowest value wins. Because the start is Rank.King.Index and the test is <=, a tie
            // leaves the later player recorded. Example: values 5 and 2 give (0,5) and then (1,2),
            // and since only one player has 2, player 1 owns the crib.
            var winningPlayerIndex = 0;
            var winningValue = Rank.King.Index;

            for (var i = 0; i < Players.Count; i++)
            {
                if (Players[i].GetIndexValue() <= winningValue)
                {
                    winningPlayerIndex = i;
                    winningValue = Players[i].GetIndexValue();
                }
            }

            // In both branches, each player's cut card goes back into the deck through Deal.
            if (Players.Count(s => s.GetIndexValue() == winningValue) == 1)
            {
                PlayerCribIndex = winningPlayerIndex;
                CurrentPlayerIndex = winningPlayerIndex;
                TableState = TableState.DealCards;
                foreach (var player in Players)
                {
                    Deck.AddCard(player.Deal());
                }
            }
            else
            {
                // A tied lowest value repeats the cut, so PlayerCribIndex is cleared and the next
                // player cuts again.
                PlayerCribIndex = -1;
                SetNextPlayer();
                TableState = TableState.ChoosePlayer;
                foreach (var player in Players)
                {
                    Deck.AddCard(player.Deal());
                }
            }
        }

        public void DealCards()
        {
            // Starts from a new shuffled deck rather than the one used for the cut, which still
            // holds the returned cut cards.
            Deck = DeckGenerator.GenerateDeck();
            Deck.Shuffle();

            for (var i = 0; i < GameConst.START_CARD_COUNT; i++)
            {
                for (var j = 0; j < Players.Count; j++)
                {
                    var card = Deck.Deal();
                    // Only non-AI players see their cards face up; AI cards keep their dealt face.
                    if (Players[j] as AIPlayer == null)
                    {
                        card.SetFaceUp();
                    }
                    Players[j].AddStartHandCard(card);
                }
            }
            TableState = TableState.MoveToCrib;
        }



        public void ExecuteMoveToCrib(Move move)
        {
            // The card leaves both the hand and the start-hand list, so both stay in step.
            var card = Players[move.PlayerIndex].DealCardAtIndex(move.SourceIndex);
            card.SetFaceDown();
            card.Deselect();
            Players[move.PlayerIndex].RemoveStartHandCard(move.SourceIndex);
            Crib.AddCard(card);
            // The turn passes only when this player has discarded down to PLAYER_CARDS_AFTER_CRIB,
            // so one player makes all of their discards before the next player starts.
            if (Players[move.PlayerIndex].Cards.Count == GameConst.PLAYER_CARDS_AFTER_CRIB)
            {
                SetNextPlayer();
            }
            if (Crib.Cards.Count == GameConst.START_CRIB_CARD_COUNT * Players.Count)
            {
                // Assumes two players: the player who does not own the crib leads, so crib owner 0
                // gives 1 and crib owner 1 gives 0.
                CurrentPlayerIndex = PlayerCribIndex == 1 ? 0 : 1;
                TableState = TableState.SetGameDeck;
            }
        }
        #endregion
        #region Game methods
        // Invokes after MoveToCrib method
        public void ShowTopDeckCard()
        {
            // The starter is the deck's last card, and any points from it go to the crib owner.
            // CheckGameEnd runs for that player because these points alone can end the game.
            CurrentPlayerIndex = PlayerCribIndex == 1 ? 0 : 1;
            StarterCard = Deck.GetLastCard();
            StarterCard.SetFaceUp();
            Players[PlayerCribIndex].AddScore(ScoreCalculator.CountStartCardScore(StarterCard));
            TableState = TableState.Play;
            CheckGameEnd(PlayerCribIndex);
        }

        public List<MoveResult> ExacuteMoveToTable(Move move)
        {
            // Pegging move: the card is played face up, and the combinations on the table are
            // scored before the end-of-sequence checks.
            var card = Players[move.PlayerIndex].DealCardAtIndex(move.SourceIndex);
            TableCards.AddCard(card);
            card.SetFaceUp();
            var results = ScoreCalculator.CountTableCards(TableCards);
            // When no player can move, the last-card result is added unless the count is exactly
            // END_ROUND_VALUE, and the lead passes to the player before the current one.
            if (Players.All(s => !s.HaveAnyMoves(this)))
            {
                if (Value != GameConst.END_ROUND_VALUE)
                {
                    results.AddRange(ScoreCalculator.CountLastCard(Players[move.PlayerIndex]));
                }
                StartPlayerIndex = GetPreviousPlayer(CurrentPlayerIndex).Index;
                CurrentPlayerIndex = StartPlayerIndex;
            }
            // The score includes any last-card result added above, and all of it goes to the
            // player who made this move.
            var score = ScoreCalculator.GetScoreFromMoveResults(results);
            Players[move.PlayerIndex].AddScore(score);
            // Reaching 31 without ending the game moves the state to Got31Scores. CheckGameEnd
            // runs after this move's points are added above.
            if (!CheckGameEnd(move.PlayerIndex) && Value >= GameConst.END_ROUND_VALUE)
            {
                TableState = TableState.Got31Scores;
                SetNextPlayer();
            }
            // If the player before the current one has said Go, the lead moves to them; for
            // example, with current index 1 and player 0 at Go, both start and current indices
            // become 0.
            if (GetPreviousPlayer(CurrentPlayerIndex).PlayerState == PlayerState.Go)
            {
                StartPlayerIndex = GetPreviousPlayer(CurrentPlayerIndex).Index;
                CurrentPlayerIndex = StartPlayerIndex;
            }
            return results;
        }

        public List<MoveResult> CountHandCards(int playerIndex)
        {
            // Reads the starter from Deck.GetLastCard, so the deck must be unchanged since
            // ShowTopDeckCard. This method does not call CheckGameEnd, so callers check for a win
            // themselves.
            var results = ScoreCalculator.CountShowCards(Players[playerIndex], Deck.GetLastCard(), false);
            Players[playerIndex].AddScore(ScoreCalculator.GetScoreFromMoveResults(results));
            return results;
        }

        public List<MoveResult> CountCribCards(int playerIndex)
        {
            // The crib is scored with the crib flag set, and the points go to whichever index the
            // caller passes, normally the crib owner.
            var results = ScoreCalculator.CountShowCards(Crib, Deck.GetLastCard(), true);
            Players[playerIndex].AddScore(ScoreCalculator.GetScoreFromMoveResults(results));
            return results;
        }

        public void UpdatePlayersMoves()
        {
            // Recomputes each player's state against the current table. The phase becomes Play
            // unless every player is Go, in which case it is left unchanged. The NoCards check
            // runs second, so ShowHand wins when all hands are empty.
            foreach (var player in Players)
            {
                player.UpdateAllowedMoves(this);
            }
            if (!AllPlayerGoes)
            {
                TableState = TableState.Play;
            }
            if (Players.All(s => s.PlayerState == PlayerState.NoCards))
            {
                TableState = TableState.ShowHand;
            }
        }


        public void ClearTable()
        {
            // Does nothing until nobody can still play. Players are set Idle before their moves
            // are recomputed, so the recompute sees the emptied table and a count of zero.
            if (CanClearTable)
            {
                TableCards.Cards.Clear();
                foreach (var player in Players)
                {
                    player.SetState(PlayerState.Idle);
                    player.UpdateAllowedMoves(this);
                }
                CurrentPlayerIndex = StartPlayerIndex;
            }
        }

        #endregion

        #region Utility or impelementation methods

        public Player SetNextPlayer()
        {
            // Wraps to 0 after the last player; with two players it alternates 0 and 1.
            CurrentPlayerIndex++;
            if (CurrentPlayerIndex >= Players.Count)
            {
                CurrentPlayerIndex = 0;
            }
            return Players[CurrentPlayerIndex];
        }

        public Player SetNextCribPlayer()
        {
            // Wraps the same way; from -1, after a tied cut, it moves to 0.
            PlayerCribIndex++;
            if (PlayerCribIndex >= Players.Count)
            {
                PlayerCribIndex = 0;
            }
            return Players[PlayerCribIndex];
        }

        public bool CheckGameEnd(int playerIndex)
        {
            var player = Players[playerIndex];
            // EndGame may already be set by an earlier call, so the skunk test uses whichever
            // WinGamePlayer is stored and not necessarily this player.
            if (player.TotalScore >= GameConst.WINNING_SCORE)
            {
                WinGamePlayer = player;
                TableState = TableState.EndGame;
            }
            // Skunk is judged only on the player before the winner, which in a two-player game is
            // the opponent: for example, if player 1 wins while player 0 is below
            // GameConst.SMALL_SKUNK, IsSkunk becomes true.
            if ((TableState == TableState.EndGame) 
                && (GetPreviousPlayer(WinGamePlayer.Index).TotalScore < GameConst.SMALL_SKUNK))
            {
                IsSkunk = true;
            }
            // Returns true whenever the game has ended, even if this player was not the winner.
            return TableState == TableState.EndGame;
        }

        public Player GetPreviousPlayer(int playerIndex)
        {
            // Wraps index 0 to the last player, so with two players this returns the other player.
            var previousIndex = playerIndex - 1;
            if (previousIndex < 0)
            {
                previousIndex = Players.Count - 1;
            }
            return Players[previousIndex];
        }

        #endregion

        #region Serialization
        public void Save(Dictionary<string, object>  dict)
        {
            // Everything is stored as a string except oponentDifficulty, which is stored as an
            // int. StarterCard is not written, because hand and crib counting read the starter
            // from the deck's last card.
            var stringTableState = ((int)TableState).ToString();
            var stringHuman = SerializationHelpers.GetStringPlayer(Players[0]);
            var stringHumanStartCards = SerializationHelpers.GetStringCardList(Players[0].StartHandCard);
            var stringHumanCards = SerializationHelpers.GetStringCardGroup(Players[0]);
            var oponentPlayer = SerializationHelpers.GetStringPlayer(Players[1]);
            var oponentStartCards = SerializationHelpers.GetStringCardList(Players[1].StartHandCard);
            var oponentCards = SerializationHelpers.GetStringCardGroup(Players[1]);
            var cribCards = SerializationHelpers.GetStringCardGroup(Crib);
            var tableCards = SerializationHelpers.GetStringCardGroup(TableCards);
            var deckCards = SerializationHelpers.GetStringCardGroup(Deck);
            var isSkunk = IsSkunk.ToString();
            var playerCribIndex = PlayerCribIndex.ToString();
            var currentPlayerIndex = CurrentPlayerIndex.ToString();
            dict["tableState"] = stringTableState;
            dict["human"] = stringHuman;
            dict["humanStartCards"] = stringHumanStartCards;
            dict["humanCardGroup"] = stringHumanCards;
            dict["oponentPlayer"] = oponentPlayer;
            dict["oponentStartCards"] = oponentStartCards;
            dict["oponentCardGroup"] = oponentCards;
            dict["cribCards"] = cribCards;
            dict["tableCards"] = tableCards;
            dict["deckCards"] = deckCards;
            dict["isSkunk"] = isSkunk;
            dict["playerCribIndex"] = playerCribIndex;
            dict["currentPlayerIndex"] = currentPlayerIndex;
            dict["startPlayerIndex"] = StartPlayerIndex.ToString();
            // -1 marks that no winner has been recorded.
            dict["winGamePlayerIndex"] = (WinGamePlayer?.Index ?? -1).ToString();
            // Requires Players[1] to be an AIPlayer.
            dict["oponentDifficulty"] = Convert.ToInt32((Players[1] as AIPlayer).Difficulty);
        }


        public static Table Load(Dictionary<string, object> dict)
        {
            var table = new Table();

            // StartNewGame(1) creates the human at index 0 along with new card groups, and the AI
            // then takes index 1. The fresh deck and empty groups are overwritten below with the
            // saved cards.
            table.StartNewGame(1);
            var aiPlayer = new AIPlayer(table, (AIDifficulty)Convert.ToInt32(dict["oponentDifficulty"]));
            table.AddAIPlayer(aiPlayer);

            table.TableState = (TableState)Convert.ToInt32(dict["tableState"]);
            SerializationHelpers.SetPlayerFromString(table.Players[0], dict["human"].ToString());
            SerializationHelpers.SetPlayerStartCards(table.Players[0], dict["humanStartCards"].ToString());
            // Card lists are replaced inside the existing groups, so the group objects themselves
            // are kept.
            table.Players[0].Cards = SerializationHelpers.GetCardList(dict["humanCardGroup"].ToString());

            SerializationHelpers.SetPlayerFromString(table.Players[1], dict["oponentPlayer"].ToString());
            SerializationHelpers.SetPlayerStartCards(table.Players[1], dict["oponentStartCards"].ToString());
            table.Players[1].Cards = SerializationHelpers.GetCardList(dict["oponentCardGroup"].ToString());

            table.Crib.Cards = SerializationHelpers.GetCardList(dict["cribCards"].ToString());
            table.Deck.Cards = SerializationHelpers.GetCardList(dict["deckCards"].ToString());
            table.TableCards.Cards = SerializationHelpers.GetCardList(dict["tableCards"].ToString());
            table.IsSkunk = Convert.ToBoolean(dict["isSkunk"].ToString());
            table.PlayerCribIndex = Convert.ToInt32(dict["playerCribIndex"].ToString());
            table.CurrentPlayerIndex = Convert.ToInt32(dict["currentPlayerIndex"].ToString());
            // Older saves lack the two keys below and keep the defaults.
            if (dict.ContainsKey("startPlayerIndex"))
                table.StartPlayerIndex = Convert.ToInt32(dict["startPlayerIndex"].ToString());
            // Skips the -1 marker that Save writes when there is no winner.
            if (dict.ContainsKey("winGamePlayerIndex") && Convert.ToInt32(dict["winGamePlayerIndex"].ToString()) >= 0)
                table.WinGamePlayer = table.Players[Convert.ToInt32(dict["winGamePlayerIndex"].ToString())];
            
            (table.Players[1] as AIPlayer)?.SetTable(table);

            return table;
        }
        #endregion
    }
}
