// Stand-in for Android's PackageManager: the app was installed by the host, not by a store, and its
// version is the program's assembly version.
using System.Reflection;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        public string GetInstallerPackageName(string packageName)
        {
            return null;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var version = Assembly.GetEntryAssembly()?.GetName().Version ?? new System.Version(1, 0);
            return new PackageInfo(version.Major + "." + version.Minor, version.Build < 0 ? 0 : version.Build);
        }
    }
}
