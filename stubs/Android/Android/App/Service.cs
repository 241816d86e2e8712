// Stand-in for Android's Service: a component that runs without a screen.
using Android.Content;

namespace Android.App
{
    public class Service : Context
    {
    }
}
