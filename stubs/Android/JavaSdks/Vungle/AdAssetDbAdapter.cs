// Java-side stand-in for the ad SDK's AdAssetDBAdapter (com.vungle.warren.model), written from its binding:
// the table its CREATE_ASSET_TABLE_QUERY makes.
using Android.Runtime;
using Java.Interop;

namespace JavaSdks.Vungle
{
    [Register("com/vungle/warren/model/AdAssetDBAdapter")]
    public class AdAssetDbAdapter : JavaInstance
    {
        public string TableName()
        {
            return "adAsset";
        }
    }
}
