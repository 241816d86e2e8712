// Stand-in for Xamarin's ResourceIdManager: resource ids keep the values the generated Resource
// classes hold, so there is nothing to update.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
