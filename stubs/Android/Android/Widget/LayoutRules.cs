// Stand-in for Android's RelativeLayout rules.
namespace Android.Widget
{
    public enum LayoutRules
    {
        AlignParentTop = 10,
        AlignParentRight = 11,
        CenterHorizontal = 14,
        CenterVertical = 15
    }
}
