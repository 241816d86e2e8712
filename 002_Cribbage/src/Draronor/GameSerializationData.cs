using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Draronor
{
    [DataContract]
    public class GameSerializationData
    {
        [DataMember]
        private DraronorSettings DraronorSettings;
        [DataMember]
        private AppSettings AppSettings;

        private GameSerializationData()
        {
        }

        public static void DeserializeFromStringAndRestoreToGame(string s)
        {
            try
            {
                var data = JsonConvert.DeserializeObject<GameSerializationData>(s,
                    new JsonSerializerSettings
                    {
                        TypeNameHandling = TypeNameHandling.All,
                        ObjectCreationHandling = ObjectCreationHandling.Replace
                    }
                );

                if (data.AppSettings != null && data.DraronorSettings != null)
                {
                    AppSettingsManager.AppSettings = data.AppSettings;
                    AppSettingsManager.DraronorSettings = data.DraronorSettings;
                    AppSettingsManager.AppSettings.OnDeserialized();
                }
            }
            catch
            {
            }
        }


        public static string SerializeToString()
        {
            try
            {
                if (AppSettingsManager.AppSettings == null || AppSettingsManager.DraronorSettings == null)
                    return null;
                var data = new GameSerializationData();

                data.DraronorSettings = AppSettingsManager.DraronorSettings;
                data.AppSettings = AppSettingsManager.AppSettings;

                var res = JsonConvert.SerializeObject(data,
                    new JsonSerializerSettings
                    {
                        TypeNameHandling = TypeNameHandling.All,
                        ObjectCreationHandling = ObjectCreationHandling.Replace,
                    }
                );
                return res;
            }
            catch
            {
            }
            return null;
        }
    }
}
