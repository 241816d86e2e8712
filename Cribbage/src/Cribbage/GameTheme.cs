using Draronor;

namespace Cribbage
{
    /// <summary>
    /// The look the player picked in the customization: board, background and card back, as asset
    /// names for the window's orientation.
    /// </summary>
    public class GameTheme
    {
        public const string GAMEMODEL_SCREEN_NAME = "gameModel";

        /// <summary>
        /// Card back chosen (AppSettings.SelectedBackCardIndex) to its cell on the card back sheets,
        /// which are 3 cells wide.
        /// </summary>
        public static int[] BACK_CARD_MAP = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 };

        public string CurrentBoard { get; private set; }
        public string CurrentBackground { get; private set; }

        public void Refresh(bool isLandscape)
        {
            var orientation = isLandscape ? "landscape" : "portrait";
            CurrentBoard = "gamemodel/" + orientation + "/board" + AppSettingsManager.AppSettings.BoardThemeIndex;
            CurrentBackground = "backgrounds/" + orientation + "/background" + AppSettingsManager.AppSettings.BackgroundStyleIndex + "_preload";
        }
    }
}
