using System;
using System.Runtime.Serialization;

namespace Draronor
{
    /// <summary>
    /// The player's framework-level settings: name and id for the leaderboard, sound and music.
    /// </summary>
    [DataContract]
    public class DraronorSettings
    {
        static readonly string[] NameParts = { "Lucky", "Swift", "Clever", "Brave", "Sly", "Jolly", "Quiet", "Bold" };

        [DataMember]
        public string PlayerName { get; set; }
        [DataMember]
        public string PlayerId { get; set; }
        [DataMember]
        public bool SFXEnabled { get; set; }
        [DataMember]
        public bool MusicEnabled { get; set; }

        public DraronorSettings()
        {
            PlayerName = CreateNicePlayerName();
            PlayerId = Guid.NewGuid().ToString();
            SFXEnabled = true;
            MusicEnabled = true;
        }

        /// <summary>
        /// A readable default name such as "Lucky42", within the 12 characters a name may have.
        /// </summary>
        public static string CreateNicePlayerName()
        {
            var random = new Random();
            return NameParts[random.Next(NameParts.Length)] + random.Next(10, 100);
        }
    }
}
