namespace Draronor
{
    /// <summary>
    /// Vertical alignment of drawn text inside its rectangle.
    /// </summary>
    public enum VerticalAlign
    {
        Top,
        Center,
        Bottom,
    }
}
