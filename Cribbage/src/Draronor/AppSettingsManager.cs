using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Draronor
{
    /// <summary>
    /// Holds the loaded settings and keeps them in files of the user's data folder, written with
    /// the DataContract serializer and AppSettings.SerializationTypes as known types.
    /// </summary>
    public static class AppSettingsManager
    {
        const string APP_SETTINGS_FILE = "appsettings.xml";
        const string DRARONOR_SETTINGS_FILE = "draronorsettings.xml";

        public static AppSettings AppSettings { get; set; }
        public static DraronorSettings DraronorSettings { get; set; }

        /// <summary>
        /// Where the settings files are; by default a Cribbage folder in the user's application data.
        /// </summary>
        public static string SettingsFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "Cribbage");

        /// <summary>
        /// Reads both settings files; a missing or unreadable file gives fresh settings.
        /// </summary>
        public static void LoadSettings()
        {
            DraronorSettings = Load<DraronorSettings>(DRARONOR_SETTINGS_FILE) ?? new DraronorSettings();
            var appSettings = Load<AppSettings>(APP_SETTINGS_FILE);
            if (appSettings != null)
            {
                appSettings.OnDeserialized();
            }
            AppSettings = appSettings ?? new AppSettings();
        }

        public static void SaveSettings()
        {
            Directory.CreateDirectory(SettingsFolder);
            Save(DRARONOR_SETTINGS_FILE, DraronorSettings);
            Save(APP_SETTINGS_FILE, AppSettings);
        }

        static T Load<T>(string fileName) where T : class
        {
            var path = Path.Combine(SettingsFolder, fileName);
            if (!File.Exists(path))
                return null;
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    return (T)new DataContractSerializer(typeof(T), AppSettings.SerializationTypes).ReadObject(stream);
                }
            }
            catch (Exception e) when (e is SerializationException || e is XmlException || e is IOException)
            {
                return null;
            }
        }

        static void Save<T>(string fileName, T settings) where T : class
        {
            if (settings == null)
                return;
            using (var stream = File.Create(Path.Combine(SettingsFolder, fileName)))
            {
                new DataContractSerializer(typeof(T), AppSettings.SerializationTypes).WriteObject(stream, settings);
            }
        }
    }
}
