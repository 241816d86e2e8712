// Stand-in for Android's Context: what the app's code reads from its host. The app's private files
// live under DataFolder (files/ and cache/), which the host may set before the app starts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        static string dataFolder;
        static readonly List<Intent> startedIntents = new List<Intent>();
        static readonly ContentResolver contentResolver = new ContentResolver();
        readonly Dictionary<BroadcastReceiver, IntentFilter> receivers = new Dictionary<BroadcastReceiver, IntentFilter>();

        /// <summary>
        /// Stand-in: the folder of the app's private data. Defaults to a folder named after the
        /// package under the user's local application data.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                if (dataFolder == null)
                {
                    dataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppPackageName);
                }
                return dataFolder;
            }
            set { dataFolder = value; }
        }

        /// <summary>
        /// Stand-in: every intent handed to StartActivity in this process, oldest first. Nothing is
        /// launched: the host (or a test) reads what the app asked to open.
        /// </summary>
        public static IReadOnlyList<Intent> StartedIntents
        {
            get
            {
                lock (startedIntents)
                {
                    return startedIntents.ToArray();
                }
            }
        }

        static string AppPackageName
        {
            get { return (Assembly.GetEntryAssembly()?.GetName().Name ?? "app").ToLowerInvariant(); }
        }

        public virtual Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public virtual string PackageName
        {
            get { return AppPackageName; }
        }

        public PackageManager PackageManager
        {
            get { return new PackageManager(); }
        }

        public ContentResolver ContentResolver
        {
            get { return contentResolver; }
        }

        public Resources Resources
        {
            get { return new Resources(); }
        }

        public Java.IO.File FilesDir
        {
            get { return Folder("files"); }
        }

        public Java.IO.File CacheDir
        {
            get { return Folder("cache"); }
        }

        static Java.IO.File Folder(string name)
        {
            string path = Path.Combine(DataFolder, name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual void StartActivity(Intent intent)
        {
            lock (startedIntents)
            {
                startedIntents.Add(intent);
            }
            Android.Util.Log.Info("ActivityManager", "START " + intent);
        }

        public Stream OpenFileOutput(string name, FileCreationMode mode)
        {
            string path = Path.Combine(FilesDir.Path, name);
            return new FileStream(path, mode == FileCreationMode.Append ? FileMode.Append : FileMode.Create, FileAccess.Write);
        }

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
            {
                receivers[receiver] = filter;
            }
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                if (!receivers.Remove(receiver))
                {
                    throw new ArgumentException("Receiver not registered: " + receiver);
                }
            }
        }

        /// <summary>
        /// Stand-in: nothing broadcasts by itself; the host (or a test) sends a system broadcast, such
        /// as the screen turning off, to the receivers registered here for its action.
        /// </summary>
        public void SendBroadcast(Intent intent)
        {
            List<KeyValuePair<BroadcastReceiver, IntentFilter>> registered;
            lock (receivers)
            {
                registered = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>(receivers);
            }
            foreach (var pair in registered)
            {
                if (pair.Value.HasAction(intent.Action))
                {
                    pair.Key.OnReceive(this, intent);
                }
            }
        }
    }
}
