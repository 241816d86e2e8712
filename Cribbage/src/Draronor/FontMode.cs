/*
 * Horizontal text alignment choices: left, right or centered.
 */
namespace Draronor
{
    public enum FontMode
    {
        LeftJustify,
        RightJustify,
        Center,
    }
}
