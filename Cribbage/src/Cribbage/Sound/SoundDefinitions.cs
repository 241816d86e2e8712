using Draronor;

namespace Cribbage.Sound
{
    /// <summary>
    /// The sound effects the game screen gives its buttons.
    /// </summary>
    public class SoundDefinitions
    {
        public static SoundDefinitions Instance { get; } = new SoundDefinitions();

        public string buttonEffect = GameButton.BUTTON_SOUND;
    }
}
