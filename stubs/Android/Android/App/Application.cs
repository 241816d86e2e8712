// Stand-in for Android's Application: the process-wide application context.
using Android.Content;

namespace Android.App
{
    public class Application : Context
    {
        static Context context;

        public static Context Context
        {
            get
            {
                if (context == null)
                {
                    // The first read creates a plain Application here; on Android the system
                    // creates it when the process starts.
                    context = new Application();
                }
                return context;
            }
            set { context = value; }
        }
    }
}
