// Stand-in for the platform's game services (sign-in and cloud save): state kept in a local folder.
using System;
using System.IO;

namespace Services
{
    public static class GameServices
    {
        const string CLOUD_FILE = "cloudsave.json";

        /// <summary>
        /// Where the stand-in keeps its state.
        /// </summary>
        public static string Folder { get; set; } = Path.GetTempPath();

        public static bool IsSignedIn { get; private set; }

        /// <summary>
        /// Signs the local player in; the answer comes through the callback, as from the service.
        /// </summary>
        public static void SignIn(Action<bool> onResult)
        {
            IsSignedIn = true;
            onResult(true);
        }

        public static void SignOut()
        {
            IsSignedIn = false;
        }

        /// <summary>
        /// Keeps the signed-in player's saved game; false when nobody is signed in.
        /// </summary>
        public static bool SaveToCloud(string data)
        {
            if (!IsSignedIn)
                return false;
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, CLOUD_FILE), data);
            return true;
        }

        /// <summary>
        /// The signed-in player's saved game, or null when there is none.
        /// </summary>
        public static string LoadFromCloud()
        {
            var path = Path.Combine(Folder, CLOUD_FILE);
            return IsSignedIn && File.Exists(path) ? File.ReadAllText(path) : null;
        }
    }
}
