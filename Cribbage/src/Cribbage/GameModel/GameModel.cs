/*
 * Runs one cribbage game on a Table between the human at seat 0 and an AI at seat 1, and records
 * the results in the saved app settings. StartNewGame must come before any round, because it
 * builds the Table, adds the AI and creates the game-wide result lists that EndRound appends to.
 * StartNewRound deals the cards and copies each player's total into HumanScore and AIScore.
 * AddScore then raises those copies, and CheckGameEnd calls EndGame once the Table reports that
 * the game is over.
 */
using System;
using GameCore;
using Draronor;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Draronor.Advertising;
using Cribbage.Common.GameModel;

namespace Cribbage.GameModel
{
    public class GameModel : DraronorGameComponent, IAppSettings
    {
        public bool GameInProgress;
        public bool GamePaused;

        public bool AchivmentAwarded;

        protected List<MoveResult> playerHandResult;
        protected List<MoveResult> aiHandResult;
        protected List<MoveResult> cribResult;

        protected List<MoveResult> gamePlayerHandResult;
        protected List<MoveResult> gameAiHandResult;
        protected List<MoveResult> gameCribResult;

        public static int HUMAN_INDEX = 0;
        public static int AI_INDEX = 1;
        /// <summary>
        /// An opponent finishing below this score counts as a skunk win.
        /// </summary>
        public static int SKUNK_SCORE_WIN = 91;

        public bool HumanMove { get { return Table.CurrentPlayerIndex == HUMAN_INDEX; } }

        public Player HumanPlayer { get { return Table.Players[HUMAN_INDEX]; } }

        /// <summary>
        /// Uses as, so this is null when seat 1 does not hold an AIPlayer.
        /// </summary>
        public AIPlayer AiPlayer { get { return Table.Players[AI_INDEX] as AIPlayer; } }

        public int HumanScore, AIScore;

        public bool PlayerSelectedTwoCribCards
        {
            get
            {
                // True only for exactly two selected cards, not for two or more.
                return HumanPlayer.Cards.Count(s => s.Selected) == 2;
            }
        }

        public Table Table { get; set; }

        public GameModel(DraronorGame game)
            : base(game)
        {
        }

        public virtual void StartNewGame()
        {
            Table = new Table();
            Table.StartNewGame(1);

            // The AI's difficulty is read from the saved settings when the game starts.
            var aiPlayer = new AIPlayer(Table, AppSettingsManager.AppSettings.DifficultyMode);
            aiPlayer.PlayerName = DraronorSettings.CreateNicePlayerName();
            Table.AddAIPlayer(aiPlayer);

            GameInProgress = true;

            gamePlayerHandResult = new List<MoveResult>();
            gameAiHandResult = new List<MoveResult>();
            gameCribResult = new List<MoveResult>();
            HumanScore = 0;
            AIScore = 0;

            AchivmentAwarded = false;
            RoundCurrency = 0;
            // The currency baselines start from the saved currency. StartBaseRoundCarrency is set
            // only here, while StartRoundCurrency and EMATargetRundCurrency are also reset at each
            // round start.
            StartRoundCurrency = AppSettingsManager.AppSettings.Currency;
            StartBaseRoundCarrency = AppSettingsManager.AppSettings.Currency;
            EMATargetRundCurrency = AppSettingsManager.AppSettings.Currency;
            CanPlayVideoAdsOnGameOverDialog = true;
        }

        public virtual void StartNewRound()
        {
            Table.StartNewRound();
            Table.DealCards();

            // The per-round results are cleared to null and are filled again only by EndRound.
            aiHandResult = null;
            playerHandResult = null;
            cribResult = null;

            // At each round start the score fields are overwritten with the players' TotalScore.
            HumanScore = HumanPlayer.TotalScore;
            AIScore = AiPlayer.TotalScore;

            RoundCurrency = 0;
            StartRoundCurrency = AppSettingsManager.AppSettings.Currency;
            EMATargetRundCurrency = AppSettingsManager.AppSettings.Currency;
        }

        public virtual void EndRound()
        {
            // Restore start hand card
            HumanPlayer.Cards.Clear();
            // The hands are rebuilt from StartHandCard before counting, so scoring uses the cards
            // each player held at the start of the round rather than what is left in Cards.
            foreach (var card in Table.Players[HUMAN_INDEX].StartHandCard)
            {
                HumanPlayer.AddCard(card);
            }
            AiPlayer.Cards.Clear();
            foreach (var card in Table.Players[AI_INDEX].StartHandCard)
            {
                AiPlayer.AddCard(card);
            }

            // The crib is counted for whichever seat owns it, but the CribScore statistic grows
            // only when the human owns the crib.
            if (Table.PlayerCribIndex == HUMAN_INDEX)
            {
                playerHandResult = Table.CountHandCards(HUMAN_INDEX);
                aiHandResult = Table.CountHandCards(AI_INDEX);
                cribResult = Table.CountCribCards(HUMAN_INDEX);
                AppSettingsManager.AppSettings.CribScore += Table.ScoreCalculator.GetScoreFromMoveResults(cribResult);
            }
            else
            {
                playerHandResult = Table.CountHandCards(HUMAN_INDEX);
                aiHandResult = Table.CountHandCards(AI_INDEX);
                cribResult = Table.CountCribCards(AI_INDEX);
            }
            // Only the human's hand adds to HandScore, and all three round results are also
            // appended to the game-wide lists.
            AppSettingsManager.AppSettings.HandScore += Table.ScoreCalculator.GetScoreFromMoveResults(playerHandResult);
            gamePlayerHandResult.AddRange(playerHandResult);
            gameAiHandResult.AddRange(aiHandResult);
            gameCribResult.AddRange(cribResult);

            AppSettingsManager.AppSettings.RoundsPlayed++;
        }

        /// <summary>
        /// Counts the game once: the first call ends it (GameInProgress).
        /// </summary>
        public virtual void EndGame()
        {
            if (GameInProgress)
            {
                GameInProgress = false;
                AppSettingsManager.AppSettings.GamesPlayed++;
                if (Table.WinGamePlayer == HumanPlayer)
                {
                    AppSettingsManager.AppSettings.WinningGames++;
                    CribbageGame.AchievementManager.CheckWinAchivement(AchievementType.WinFirst, AppSettingsManager.AppSettings.WinningGames);
                    CribbageGame.AchievementManager.CheckWinAchivement(AchievementType.Win10, AppSettingsManager.AppSettings.WinningGames);
                    CribbageGame.AchievementManager.CheckWinAchivement(AchievementType.Win50, AppSettingsManager.AppSettings.WinningGames);
                    CribbageGame.AchievementManager.CheckSkunkWinAchivement(AchievementType.SkunkWin, AiPlayer.TotalScore);
                    // A skunk win is counted when the AI finishes below 91, so an AI total of 85
                    // adds one to SkunkWins while a total of 91 does not.
                    if (AiPlayer.TotalScore < SKUNK_SCORE_WIN)
                    {
                        AppSettingsManager.AppSettings.SkunkWins++;
                    }
                    ScoreManager.SaveScore(new ScoreRecord(AppSettingsManager.DraronorSettings.PlayerName, AppSettingsManager.AppSettings.TotalScore), true);
                }
                // Settings are saved whether the human won or lost.
                GameServicesHelper.Instance.SaveSettings();
            }
        }

        /// <summary>
        /// Returns the Table's result unchanged, and the GameInProgress check inside EndGame stops
        /// repeated true results from counting the game twice.
        /// </summary>
        public virtual bool CheckGameEnd(int playerIndex)
        {
            var result = Table.CheckGameEnd(playerIndex);
            if (result)
            {
                EndGame();
            }
            return result;
        }

        /// <summary>
        /// Human points also raise the saved Currency and TotalScore, and settings are saved on
        /// every call. AI points change only AIScore in memory.
        /// </summary>
        public virtual void AddScore(int score, bool isHuman)
        {
            if (isHuman)
            {
                AppSettingsManager.AppSettings.Currency += score;
                AppSettingsManager.AppSettings.TotalScore +=  score;
                HumanScore += score;
                AppSettingsManager.SaveSettings();
            }
            else
            {
                AIScore += score;
            }
        }

        protected virtual void DoCutMove(Move move)
        {
            Table.ExecuteStartCompetitionMove(move);
        }

        protected virtual void DoCribMove(Move move)
        {
            Table.ExecuteMoveToCrib(move);
        }

        protected virtual List<MoveResult> DoTableMove(Move move)
        {
            return Table.ExacuteMoveToTable(move);
        }

        internal int StartBaseRoundCarrency;
        internal int StartRoundCurrency;
        internal float EMATargetRundCurrency;
        internal int RoundCurrency;
        internal bool CanPlayVideoAdsOnGameOverDialog = true;

        #region Save/load

        public virtual void SaveSettings(Dictionary<string, object> dict)
        {
            Table.Save(dict);

            dict["CanPlayVideoAdsOnGameOverDialog"] = CanPlayVideoAdsOnGameOverDialog;
        }

        /// <summary>
        /// Table is replaced by the loaded instance, and a missing video-ad key falls back to true,
        /// the same default as the field.
        /// </summary>
        public virtual void LoadSettings(Dictionary<string, object> dict)
        {
            Table = Table.Load(dict);

            if (dict.ContainsKey("CanPlayVideoAdsOnGameOverDialog"))
            {
                CanPlayVideoAdsOnGameOverDialog = Convert.ToBoolean(dict["CanPlayVideoAdsOnGameOverDialog"]);
            }
            else
            {
                CanPlayVideoAdsOnGameOverDialog = true;
            }
        }
        #endregion

        #region Helpers
        protected bool IsHumanIndex(int index)
        {
            return index == HUMAN_INDEX;
        }
        #endregion

        public HighScoreManager ScoreManager
        {
            get
            {
                // Fetched from the game on every access rather than stored.
                return game.GetScoreManager(CribbageGame.RANK_NAME, true);
            }
        }
    }
}
