/*
 * Tracks unlock state for a shared list of achievements, each holding a type, a Count threshold
 * and an IsUnlocked flag. A caller passes a type and the game value that matters: a score, a move
 * result with its cards, a win count, or the opponent's final score. Each Check method finds the
 * matching entry through GetAchievement, compares the value with Count, and sets IsUnlocked on
 * that entry in place. A type that none of a method's branches handles returns false and changes
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;

namespace Cribbage.Common.GameModel
{
    /// <summary>
    /// Each Check method unlocks an achievement once and returns true only on the call that unlocks
    /// it. A type missing from the list makes GetAchievement return null, and the Check methods
    /// then throw.
    /// </summary>
    public class AchievmentManager
    {
        public List<Achievement> Achivements = new List<Achievement> ();

        /// <summary>
        /// Stores the caller's list by reference rather than copying it, so the Achievement objects
        /// changed here are the caller's own objects.
        /// </summary>
        public AchievmentManager (List<Achievement> achievements)
        {
            Achivements = achievements;
        }

        /// <summary>
        /// Count acts as a minimum here. With Count 1000, a score of 1200 unlocks the entry and
        /// returns true; a later call with 5000 returns false because IsUnlocked is already set.
        /// </summary>
        public bool CheckScoreAchievement (AchievementType achievementType, int score)
        {
            var achivment = GetAchievement (achievementType);

            switch (achievementType)
            {
                case AchievementType.Got1000Score:
                case AchievementType.Got10000Score:
                case AchievementType.Got100000Score:
                    // Both score groups use the same rule: unlock when the score reaches Count.
                    if (score >= achivment.Count && !achivment.IsUnlocked)
                    {
                        achivment.IsUnlocked = true;
                        return true;
                    }
                    break;
                case AchievementType.Score10InSingle:
                case AchievementType.Score20InSingle:
                case AchievementType.Score30InSingle:
                    if (score >= achivment.Count && !achivment.IsUnlocked)
                    {
                        achivment.IsUnlocked = true;
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Each branch first requires resultType to be the move result that the achievement
        /// expects. On a mismatch the method returns false, and for the flush and four-of-a-kind
        /// types it never reads cards.
        /// </summary>
        public bool CheckCardsAchivement (AchievementType achievementType, GameCore.ResultMoveScoreType resultType, List<GameCore.Card> cards)
        {
            var achivment = GetAchievement (achievementType);
            switch (achievementType)
            {
                case AchievementType.ScoreFlush:
                    if (resultType == GameCore.ResultMoveScoreType.CardFlush5)
                    {
                        // A five-card flush needs every card to share one suit. An empty list
                        // throws here.
                        var suit = cards.First ().Suit;
                        // Five hearts pass this check. Four hearts and a spade fail All, so
                        // nothing unlocks even though resultType reports a five-card flush.
                        if (!achivment.IsUnlocked && cards.All (s => s.Suit == suit) && cards.Count (s=>s.Suit == suit) >=5)
                        {
                            achivment.IsUnlocked = true;
                            return true;
                        }
                    }
                    break;
                case AchievementType.Score5Straight:
                    // Only the number of cards is checked, not their ranks. The Straight result
                    // alone stands for the run, so any list of five or more cards passes.
                    if (resultType == GameCore.ResultMoveScoreType.Straight && !achivment.IsUnlocked && cards.Count >=5)
                    {
                        achivment.IsUnlocked = true;
                        return true;
                    }
                    break;
                // The rank count runs only after the Quads and lock checks pass, because && stops
                // at the first false operand. With four sevens in cards, the count is 4 and the
                // entry unlocks.
                case AchievementType.ScoreFourOfKind:
                    // Counts the cards that share the first card's rank. Exactly four are needed.
                    if (resultType == GameCore.ResultMoveScoreType.Quads && !achivment.IsUnlocked && cards.Count(s=>s.Rank == cards.First().Rank) == 4)
                    {
                        achivment.IsUnlocked = true;
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// All three win types share one rule: a winCount at or above Count unlocks. For example,
        /// WinFirst with Count 1 unlocks on the first win. Any other type found in the list matches
        /// no branch and returns false.
        /// </summary>
        public bool CheckWinAchivement (AchievementType achievementType, int winCount)
        {
            var achivment = GetAchievement (achievementType);
            if (achivment.AchievementType == AchievementType.WinFirst)
            {
                if (!achivment.IsUnlocked && winCount >= achivment.Count)
                {
                    achivment.IsUnlocked = true;
                    return true;
                }
            }
            else if (achivment.AchievementType == AchievementType.Win10)
            {
                if (!achivment.IsUnlocked && winCount >= achivment.Count)
                {
                    achivment.IsUnlocked = true;
                    return true;
                }
            }
            else if (achivment.AchievementType == AchievementType.Win50)
            {
                if (!achivment.IsUnlocked && winCount >= achivment.Count)
                {
                    achivment.IsUnlocked = true;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// With Count 91, an opponent who finished on 90 unlocks the entry, but one who finished on
        /// 91 does not.
        /// </summary>
        public bool CheckSkunkWinAchivement (AchievementType achievementType, int oponentScore)
        {
            var achivment = GetAchievement (achievementType);
            if (achivment.AchievementType == AchievementType.SkunkWin)
            {
                // Here Count is a ceiling, so the opponent must have finished below it.
                if (!achivment.IsUnlocked && oponentScore < achivment.Count)
                {
                    achivment.IsUnlocked = true;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first entry whose type matches. If the list holds duplicates of one type,
        /// only that first entry is ever checked or unlocked.
        /// </summary>
        public Achievement GetAchievement (AchievementType achievmentType)
        {
            return Achivements.FirstOrDefault (s => s.AchievementType == achievmentType);
        }


    }
}
