using System;
using System.Collections.Generic;
using System.Linq;
using Services;

namespace Draronor.DraronorGames
{
    /// <summary>
    /// Loads a leaderboard of the game services in pages of requestCount records: first the page
    /// around a score, then the pages before and after it as the list reaches its ends. A page
    /// arrives later; Update puts it into Records.
    /// </summary>
    public class LeaderboardHelper
    {
        readonly string rankName;
        readonly int requestCount;
        long score;
        bool lastPageLoaded;
        bool loading;
        Action arrived;

        public LeaderboardHelper(DraronorGame game, string rankName, bool higherIsBetter, int requestCount)
        {
            this.rankName = rankName;
            this.requestCount = requestCount;
        }

        public List<ScoreRecord> Records { get; private set; } = new List<ScoreRecord>();

        /// <summary>
        /// The rank of Records[0].
        /// </summary>
        public int TopIndex { get; private set; } = 1;

        public bool Loading
        {
            get { return loading; }
        }

        /// <summary>
        /// Starts again from the page around the given score.
        /// </summary>
        public void Reset(long totalScore)
        {
            score = totalScore;
            FindMe();
        }

        /// <summary>
        /// Loads the page around the player's score in place of the records shown.
        /// </summary>
        public void FindMe()
        {
            int first = Math.Max(1, Leaderboards.RankOfScore(rankName, score) - requestCount / 2);
            Load(first, requestCount, page =>
            {
                Records = page;
                TopIndex = first;
                lastPageLoaded = page.Count < requestCount;
            });
        }

        public void LoadPrevious()
        {
            if (Loading || TopIndex <= 1)
                return;
            int first = Math.Max(1, TopIndex - requestCount);
            Load(first, TopIndex - first, page =>
            {
                Records.InsertRange(0, page);
                TopIndex = first;
            });
        }

        public void LoadNext()
        {
            if (Loading || lastPageLoaded)
                return;
            Load(TopIndex + Records.Count, requestCount, page =>
            {
                Records.AddRange(page);
                lastPageLoaded = page.Count < requestCount;
            });
        }

        /// <summary>
        /// Puts an arrived page into Records; true when it did.
        /// </summary>
        public bool Update()
        {
            if (arrived == null)
                return false;
            var page = arrived;
            arrived = null;
            loading = false;
            page();
            return true;
        }

        void Load(int firstRank, int count, Action<List<ScoreRecord>> onPage)
        {
            loading = true;
            Leaderboards.LoadScores(rankName, firstRank, count, entries =>
            {
                var page = entries.Select(e => new ScoreRecord(e.Name, e.Score) { Rank = e.Rank, PlayerId = e.PlayerId }).ToList();
                arrived = () => onPage(page);
            });
        }
    }
}
