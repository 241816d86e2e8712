/*
 * Holds one player achievement for data-contract serialization: the fields are data members and
 * the enum values are enum members, so both can round-trip through a DataContractSerializer. A new
 * record starts locked and unclaimed. Unlock and Claim each set one flag to true and never reset
 * it. Neither method checks the other flag, so Claim also works on a record that is still locked.
 */
using System.Runtime.Serialization;

namespace Cribbage.Common.GameModel
{
    [DataContract]
    public class Achievement
    {
        [DataMember]
        public AchievementType AchievementType;

        [DataMember]
        public int Count;

        [DataMember]
        public bool IsUnlocked;

        [DataMember]
        public bool IsClaimed;

        public Achievement (AchievementType type, int count)
        {
            AchievementType = type;
            Count = count;
            IsUnlocked = false;
            IsClaimed = false;
        }

        public void Unlock ()
        {
            IsUnlocked = true;
        }

        public void Claim ()
        {
            IsClaimed = true;
        }
    }

    [DataContract]
    public enum AchievementType
    {
        [EnumMember]
        Got1000Score,

        [EnumMember]
        Got10000Score,

        [EnumMember]
        Got100000Score,

        [EnumMember]
        WinFirst,

        [EnumMember]
        Win10,

        [EnumMember]
        Win50,

        [EnumMember]
        SkunkWin,

        [EnumMember]
        Score10InSingle,

        [EnumMember]
        Score20InSingle,

        [EnumMember]
        Score30InSingle,

        [EnumMember]
        ScoreFlush,

        [EnumMember]
        Score5Straight,

        [EnumMember]
        ScoreFourOfKind
    }
}
