// Stand-in for Android's PackageManager query flags.
namespace Android.Content.PM
{
    public enum PackageInfoFlags
    {
        None = 0
    }
}
