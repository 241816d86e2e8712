using Android.App;
using Android.Content;

namespace Draronor.Core
{
    /// <summary>
    /// Opens an address outside the game, such as a web page, through the platform: on Android an
    /// ActionView intent for the browser.
    /// </summary>
    public static class ExternalPage
    {
        public static void Open(string url)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }
    }
}
