// Stand-in for Android's text alignment values.
namespace Android.Views
{
    public enum TextAlignment
    {
        Inherit = 0,
        Center = 4
    }
}
