using Newtonsoft.Json;
using Services;

namespace Draronor
{
    /// <summary>
    /// Sign-in to the platform's game services, and saves: always to local storage, and to the cloud
    /// while signed in. Each cloud save carries a newer settings id, so a sign-in restores the cloud
    /// copy only when it is newer than the local one.
    /// </summary>
    public class GameServicesHelper
    {
        public static GameServicesHelper Instance { get; } = new GameServicesHelper();

        public GameServicesState State { get; private set; } = GameServicesState.SignedOut;

        public bool Ready
        {
            get { return State != GameServicesState.Working; }
        }

        public bool SignedIn
        {
            get { return State == GameServicesState.SignedIn; }
        }

        public void SignIn()
        {
            State = GameServicesState.Working;
            AppSettingsManager.AppSettings.AskedForSignIn = true;
            GameServices.SignIn(signedIn =>
            {
                State = signedIn ? GameServicesState.SignedIn : GameServicesState.SignedOut;
                if (signedIn)
                {
                    RestoreFromCloud();
                }
                SaveSettings();
            });
        }

        public void SignOut()
        {
            GameServices.SignOut();
            State = GameServicesState.SignedOut;
        }

        public void SaveSettings()
        {
            if (SignedIn)
            {
                AppSettingsManager.AppSettings.LastSettingsId++;
            }
            AppSettingsManager.SaveSettings();
            if (!SignedIn)
                return;

            var cloud = CloudSettings.Prepare();
            if (cloud == null)
                return;
            cloud.Id = AppSettingsManager.AppSettings.LastSettingsId;
            var holder = new CloudSettingsHolder();
            cloud.Pack(holder);
            GameServices.SaveToCloud(JsonConvert.SerializeObject(holder));
        }

        void RestoreFromCloud()
        {
            var data = GameServices.LoadFromCloud();
            if (data == null)
                return;
            var cloud = CloudSettings.Unpack(JsonConvert.DeserializeObject<CloudSettingsHolder>(data));
            if (cloud != null && cloud.Id > AppSettingsManager.AppSettings.LastSettingsId)
            {
                cloud.Load();
            }
        }
    }
}
