using Android.Runtime;

namespace JavascriptBridge
{
    /// <summary>
    /// The MRAID handler the ad presenter contract extends (IAdContractAdvertisementPresenter).
    /// </summary>
    public interface IMraidHandler : IJavaObject
    {
    }
}
