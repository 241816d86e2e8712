using Services;

namespace Draronor
{
    /// <summary>
    /// Keeps the player's scores on one leaderboard of the game services, which keeps each
    /// player's best.
    /// </summary>
    public class HighScoreManager
    {
        readonly string rankName;

        public HighScoreManager(string rankName, bool higherIsBetter)
        {
            this.rankName = rankName;
        }

        public void SaveScore(ScoreRecord record, bool keepBest)
        {
            Leaderboards.SubmitScore(rankName, record.PlayerId, record.Name, record.Score);
        }
    }
}
