// Stand-in for Android's PackageInfo: an installed package's version.
namespace Android.Content.PM
{
    public class PackageInfo : Java.Lang.Object
    {
        public PackageInfo(string versionName, int versionCode)
        {
            VersionName = versionName;
            VersionCode = versionCode;
        }

        public string VersionName { get; private set; }

        public int VersionCode { get; private set; }
    }
}
