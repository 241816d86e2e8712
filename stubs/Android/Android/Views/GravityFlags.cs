// Stand-in for Android's gravity flags.
namespace Android.Views
{
    public enum GravityFlags
    {
        Center = 17
    }
}
