// Stand-in for Android's ContentResolver: the device settings the app reads. The device id is made
// once and kept in the app's data folder.
using System;
using System.IO;

namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
        internal string GetSecureSetting(string name)
        {
            if (name != Android.Provider.Settings.Secure.AndroidId)
            {
                return null;
            }
            lock (this)
            {
                string path = Path.Combine(Context.DataFolder, "android_id");
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(Context.DataFolder);
                    File.WriteAllText(path, Guid.NewGuid().ToString("N").Substring(0, 16));
                }
                return File.ReadAllText(path).Trim();
            }
        }
    }
}
