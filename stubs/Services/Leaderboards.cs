// Stand-in for the platform's game-services leaderboards: each board keeps every player's best score
// in a local file, and answers pages of entries ranked from the best.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Services
{
    public class LeaderboardEntry
    {
        public string PlayerId { get; set; }
        public string Name { get; set; }
        public long Score { get; set; }
        public int Rank { get; set; }
    }

    public static class Leaderboards
    {
        static readonly object sync = new object();

        public static void SubmitScore(string board, string playerId, string name, long score)
        {
            lock (sync)
            {
                var entries = Read(board);
                var entry = entries.FirstOrDefault(e => e.PlayerId == playerId);
                if (entry == null)
                {
                    entries.Add(new LeaderboardEntry { PlayerId = playerId, Name = name, Score = score });
                }
                else
                {
                    entry.Name = name;
                    entry.Score = Math.Max(entry.Score, score);
                }
                File.WriteAllText(PathOf(board), JsonSerializer.Serialize(entries));
            }
        }

        /// <summary>
        /// Up to count entries from the given rank (1 is the best); the answer comes through the callback.
        /// </summary>
        public static void LoadScores(string board, int firstRank, int count, Action<List<LeaderboardEntry>> onLoaded)
        {
            List<LeaderboardEntry> ranked;
            lock (sync)
            {
                ranked = Ranked(board);
            }
            onLoaded(ranked.Skip(Math.Max(firstRank - 1, 0)).Take(count).ToList());
        }

        /// <summary>
        /// The rank a score holds on the board: one more than the number of better scores.
        /// </summary>
        public static int RankOfScore(string board, long score)
        {
            lock (sync)
            {
                return Read(board).Count(e => e.Score > score) + 1;
            }
        }

        static List<LeaderboardEntry> Ranked(string board)
        {
            var ranked = Read(board).OrderByDescending(e => e.Score).ToList();
            for (int i = 0; i < ranked.Count; i++)
            {
                ranked[i].Rank = i + 1;
            }
            return ranked;
        }

        static List<LeaderboardEntry> Read(string board)
        {
            var path = PathOf(board);
            return File.Exists(path) ? JsonSerializer.Deserialize<List<LeaderboardEntry>>(File.ReadAllText(path)) : new List<LeaderboardEntry>();
        }

        static string PathOf(string board)
        {
            Directory.CreateDirectory(GameServices.Folder);
            return Path.Combine(GameServices.Folder, "leaderboard_" + board + ".json");
        }
    }
}
