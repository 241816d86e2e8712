/*
 * Three difficulty levels, marked as a data contract so they serialize by name.
 */
using System.Runtime.Serialization;

namespace Draronor
{
    [DataContract(Name = "DifficultyMode")]
    public enum DifficultyMode
    {
        [EnumMember]
        Easy,
        [EnumMember]
        Medium,
        [EnumMember]
        Hard,
    }
}
