using Services;

namespace Draronor.Billing
{
    /// <summary>
    /// The game's link to the platform's store: Ready when the device has one, Initialized once
    /// connected; products are bought through it only then.
    /// </summary>
    public class PurchaseManager
    {
        public static PurchaseManager Instance { get; } = new PurchaseManager();

        public bool Ready
        {
            get { return AppStore.IsSupported; }
        }

        public bool Initialized { get; private set; }

        public void Initialize()
        {
            AppStore.Connect(connected => Initialized = connected);
        }
    }
}
