/*
 * Skill levels for AI opponents; Table saves a level as its int value, so the order of the members
 * matters.
 */
namespace GameCore
{
    public enum AIDifficulty
    {
        Easy,
        Medium,
        Hard
    }
}
