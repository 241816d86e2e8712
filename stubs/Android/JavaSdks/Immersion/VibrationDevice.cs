// Stand-in for the phone's vibration motor that the haptics SDK drives: it only records whether it runs.
namespace JavaSdks.Immersion
{
    public sealed class VibrationDevice
    {
        public bool Running { get; private set; }

        public void Start()
        {
            Running = true;
        }

        public void Stop()
        {
            Running = false;
        }
    }
}
