/*
 * Tracks a consecutive daily-login streak in the persisted AppSettings values LastLoginDate,
 * DailyBonusIndex and DailyBonusRewarded. CheckDailyBonus compares the last login with today and
 * yesterday, then either leaves the state alone, advances the streak index, or calls Reset.
 * GetCurrentIndex does the same date comparison but only reads the state, so it works out the
 * index without changing anything. CanShow keeps, in memory only, whether the latest check
 * advanced the streak.
 */
using System;
using static Draronor.AppSettingsManager;

namespace Cribbage.Common.GameModel
{
    public class DailyBonusController
    {
        public const int DAYS_COUNT = 7;
        /// <summary>
        /// Indexed by DailyBonusIndex from 0 to 6, so the seventh day in a row pays 500.
        /// </summary>
        public static int[] REWARDS = new int[] { 100, 100, 100, 100, 100, 100, 500 };

        private static DailyBonusController instance;
        /// <summary>
        /// Created on first access. The constructor is public, so other instances share the
        /// AppSettings state but keep their own CanShow.
        /// </summary>
        internal static DailyBonusController Instance
        {
            get
            {
                if(instance == null)
                {
                    instance = new DailyBonusController();
                }
                return instance;
            }
        }
        /// <summary>
        /// Set true only when CheckDailyBonus advances the streak, and set false by Reset.
        /// </summary>
        public bool CanShow;
        public DailyBonusController()
        {

        }
        public int CheckDailyBonus()
        {
            var today = DateTime.Now;

            if(!AppSettings.LastLoginDate.HasValue)
            {
                Reset();
                return 0;
            }

            DateTime lastLoginDay = AppSettings.LastLoginDate.Value;

            // A second check on the same calendar day returns 0 and changes nothing, so 0 here
            // does not give the stored index.
            if(lastLoginDay.Day == today.Day && lastLoginDay.Month == today.Month && lastLoginDay.Year == today.Year) return 0;
            var yesterday = today.AddDays(-1);


            if (lastLoginDay.Day == yesterday.Day && lastLoginDay.Month == yesterday.Month && lastLoginDay.Year == yesterday.Year)
            {
                AppSettings.LastLoginDate = today;
                // After Reset the index is -1, so the first consecutive day gives 0, the first
                // REWARDS slot; six more days reach 6, the 500 reward, and the day after starts
                // again at 0.
                AppSettings.DailyBonusIndex++;
                CanShow = true;
                // With index 6 stored, the next day gives 7, so Reset runs and the index is forced
                // back to 0.
                if(AppSettings.DailyBonusIndex >= DAYS_COUNT)
                {
                    Reset();
                    AppSettings.DailyBonusIndex = 0;
                    CanShow = true;
                }

                return AppSettings.DailyBonusIndex;
            }


            //Missed day, reset.
            Reset();

            return 0;
        }

        /// <summary>
        /// If Reset ran today, the stored index -1 is returned as it stands.
        /// </summary>
        public int GetCurrentIndex()
        {
            DateTime today = DateTime.Today;

            if (!AppSettings.LastLoginDate.HasValue) return 0;
            DateTime lastLoginDay = AppSettings.LastLoginDate.Value;

            if (lastLoginDay.Day == today.Day && lastLoginDay.Month == today.Month && lastLoginDay.Year == today.Year)
            {
                return AppSettings.DailyBonusIndex;
            }
            var yesterday = today.AddDays(-1);

            if (lastLoginDay.Day == yesterday.Day && lastLoginDay.Month == yesterday.Month && lastLoginDay.Year == yesterday.Year)
            {
                return AppSettings.DailyBonusIndex+1;
            }

            return 0;
        }

        public void Reset()
        {
            AppSettings.LastLoginDate = DateTime.Now;
            AppSettings.DailyBonusIndex = -1;
            // Holds one flag per streak day, all false after a reset.
            AppSettings.DailyBonusRewarded = new bool[DAYS_COUNT];
            CanShow = false;
        }

    }
}
