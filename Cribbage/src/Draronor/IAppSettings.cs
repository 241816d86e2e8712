using System.Collections.Generic;

namespace Draronor
{
    /// <summary>
    /// Something that keeps its state in the saved settings dictionary (AppSettings.CurrentGameData).
    /// </summary>
    public interface IAppSettings
    {
        void SaveSettings(Dictionary<string, object> dict);
        void LoadSettings(Dictionary<string, object> dict);
    }
}
