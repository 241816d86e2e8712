// Example host of the library's Android views: attaches the house banner and the promo tile, opens
// the promo activity from the tile with the intent it asks for, and prints what each shows. Needs the
// cross-promo server replacement running and WOMBAT_SERVER_URL pointing at it (see the README).
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Com.Amazon.Device.Ads;
using WombatXamarin;

namespace WombatExample
{
    public static class Program
    {
        public static int Main()
        {
            // The activity is created directly by the program, not launched by a system; in this
            // host, SetContentView below lays the root out to the screen and attaches it at once.
            var host = new Activity();
            var banner = new WombatAdView(host) { WombatAppKey = "example-key", WombatAdType = WombatAdType.Web300x250 };
            var tile = new WombatPromoView(host);
            var root = new LinearLayout(host) { Orientation = Orientation.Vertical };
            root.AddView(banner, new ViewGroup.LayoutParams(300, 250));
            root.AddView(tile, new ViewGroup.LayoutParams(200, 200));
            host.SetContentView(root);

            // Polls until the banner shows a drawable and the tile's drawable is not 128 wide.
            // When the tile has no image at all, the null-conditional gives null, which also
            // differs from 128, so that half of the check passes too.
            bool shown = WaitFor(() => Shows(banner) != null && Shows(tile)?.IntrinsicWidth != 128);
            Console.WriteLine("banner: " + Describe(banner));
            Console.WriteLine("tile: " + Describe(tile));
            // Both descriptions are printed before giving up, so a timeout still shows how far
            // each view got.
            if (!shown)
            {
                Console.WriteLine("The server did not answer in time: is it running, and WOMBAT_SERVER_URL set?");
                return 1;
            }

            // Sends a lone Up event at 0,0 with no Down before it; the tile is expected to start
            // an activity in response.
            tile.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 0, 0, 0));
            // Reads the last intent recorded by Context.StartActivity; Last throws
            // InvalidOperationException if the tap started nothing.
            Intent intent = Context.StartedIntents.Last();
            Console.WriteLine("tile touched: " + intent);
            var activity = new WombatPromoActivity { Intent = intent };
            // Only OnCreate runs here, with no saved state; the activity is never resumed.
            new Instrumentation().CallActivityOnCreate(activity, null);

            var layout = (ViewGroup)activity.ContentView;
            // Expects the pager as the layout's second child; any other layout makes this cast or
            // the next call fail.
            var pager = (ViewPager)layout.GetChildAt(1);
            pager.SetCurrentItem(0, false);
            for (int page = 0; page < pager.Adapter.Count; page++)
            {
                pager.SetCurrentItem(page, false);
                // Takes the pager's first child as the page now shown, so this relies on the pager
                // holding only the current page, at index 0.
                var pageView = (ViewGroup)pager.GetChildAt(0);
                var image = (ImageView)pageView.GetChildAt(0);
                var button = (Button)pageView.GetChildAt(1);
                var place = (RelativeLayout.LayoutParams)button.LayoutParameters;
                Console.WriteLine("promo activity, page " + (page + 1) + "/" + pager.Adapter.Count + ": image " + Size(image.Drawable)
                    + ", button \"" + button.Text + "\" at " + place.LeftMargin + "," + place.TopMargin + " size " + place.Width + "x" + place.Height);
            }
            return 0;
        }

        static Drawable Shows(ViewGroup view)
        {
            // Gives the drawable of the first ImageView child, or null when there is no ImageView
            // or it has no drawable.
            return Enumerable.Range(0, view.ChildCount).Select(view.GetChildAt).OfType<ImageView>().FirstOrDefault()?.Drawable;
        }

        static string Describe(ViewGroup view)
        {
            // A TransitionDrawable marks the house banner; the 15 s in the text is a fixed string,
            // not read from the drawable.
            if (Shows(view) is TransitionDrawable frames)
            {
                return "house banner, " + frames.NumberOfLayers + " frames of " + Size(frames.GetDrawable(0)) + " cross-fading after 15 s";
            }
            if (Shows(view) != null)
            {
                return "image " + Size(Shows(view));
            }
            // With no image shown, an AdLayout child is taken to be a network banner that was set
            // up but has not loaded.
            bool network = Enumerable.Range(0, view.ChildCount).Select(view.GetChildAt).OfType<AdLayout>().Any();
            return network ? "network banner (none loads here)" : "nothing yet";
        }

        static string Size(Drawable drawable)
        {
            return drawable == null ? "none" : drawable.IntrinsicWidth + "x" + drawable.IntrinsicHeight;
        }

        static bool WaitFor(Func<bool> condition)
        {
            // Checks up to 200 times with 50 ms pauses, about 10 seconds in all.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            // Checks once more, so a condition met during the last pause still counts.
            return condition();
        }
    }
}
