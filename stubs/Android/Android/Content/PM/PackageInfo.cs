// Stand-in for Android's PackageInfo: an installed package's name and version.
namespace Android.Content.PM
{
    public class PackageInfo : Java.Lang.Object
    {
        public PackageInfo(string packageName, string versionName, int versionCode)
        {
            PackageName = packageName;
            VersionName = versionName;
            VersionCode = versionCode;
        }

        public string PackageName { get; private set; }

        public string VersionName { get; private set; }

        public int VersionCode { get; private set; }
    }
}
