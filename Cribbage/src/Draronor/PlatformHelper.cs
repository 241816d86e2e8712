namespace Draronor
{
    /// <summary>
    /// What the game asks of the platform beyond MonoGame (native views and prompts). Partial:
    /// each service is added in its own file next to its users.
    /// </summary>
    public partial class PlatformHelper
    {
    }
}
