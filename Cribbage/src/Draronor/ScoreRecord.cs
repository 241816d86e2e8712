/*
 * A data-contract leaderboard entry made of name, score, rank and player id. The constructor takes
 * the player id from the loaded settings.
 */
using System;
using System.Runtime.Serialization;

namespace Draronor
{
    /// <summary>
    /// One leaderboard entry: who scored what, and its place.
    /// </summary>
    [DataContract]
    public class ScoreRecord
    {
        [DataMember]
        public string Name;
        [DataMember]
        public long Score;
        [DataMember]
        public int Rank;
        [DataMember]
        public string PlayerId;

        public ScoreRecord(string name, long score)
        {
            Name = name;
            Score = score;
            // The player id is null when no settings are loaded. Rank is not set here and starts
            // at 0.
            PlayerId = AppSettingsManager.DraronorSettings != null ? AppSettingsManager.DraronorSettings.PlayerId : null;
        }
    }
}
