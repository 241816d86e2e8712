// Java-side stand-in for the ad SDK's AdvertisementDBAdapter (com.vungle.warren.model), written from its
// binding: the table its CREATE_ADVERTISEMENT_TABLE_QUERY makes.
using Android.Runtime;
using Java.Interop;

namespace JavaSdks.Vungle
{
    [Register("com/vungle/warren/model/AdvertisementDBAdapter")]
    public class AdvertisementDbAdapter : JavaInstance
    {
        public string TableName()
        {
            return "advertisement";
        }
    }
}
