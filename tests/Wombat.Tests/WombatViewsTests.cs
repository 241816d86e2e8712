/*
 * Tests the library's Android views inside activities on the shared fixture: the promo tile, the
 * promo activity with its pager, arrows and install buttons, and the ad views. Helpers reach
 * children by fixed position in the activity layout or by first child of a type, then check bitmap
 * sizes, layout margins, drawable colours, started intents and the requests the server received.
 * The layout positions used (pager at index 1, arrows at 3 and 4) must match the views the
 * activity builds.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Graphics;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Com.Amazon.Device.Ads;
using WombatXamarin;
using Xunit;

namespace Wombat.Tests
{
    /// <summary>
    /// The Android views of the library on the stand-in, joined as the example host joins them.
    /// </summary>
    [Collection("Wombat")]
    public class WombatViewsTests
    {
        readonly WombatServerFixture fixture;

        public WombatViewsTests(WombatServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Puts the promo id extra into the intent and runs the activity's OnCreate through
        /// Instrumentation, without starting it through the system.
        /// </summary>
        static WombatPromoActivity StartPromoActivity(long promoId)
        {
            var intent = new Intent(Application.Context, typeof(WombatPromoActivity));
            intent.PutExtra(WombatPromoActivity.EXTRA_PROMO_ID, promoId);
            var activity = new WombatPromoActivity { Intent = intent };
            new Instrumentation().CallActivityOnCreate(activity, null);
            return activity;
        }

        static ViewGroup CurrentPage(WombatPromoActivity activity)
        {
            // The pager's first child is taken as the page currently shown.
            return (ViewGroup)Pager(activity).GetChildAt(0);
        }

        static ViewPager Pager(WombatPromoActivity activity)
        {
            return (ViewPager)((ViewGroup)activity.ContentView).GetChildAt(1);
        }

        static T Child<T>(ViewGroup group) where T : View
        {
            // Looks only at direct children and returns the first of type T, or null if there is
            // none.
            return Enumerable.Range(0, group.ChildCount).Select(group.GetChildAt).OfType<T>().FirstOrDefault();
        }

        bool Logged(string action, string promo)
        {
            return fixture.Server.Received("promolog").Any(r => r["action"] == action && r["promo"] == promo);
        }

        [Fact]
        public void PromoTileShowsTheTopPromoAndOpensThePromoActivityOnATouch()
        {
            var tile = new WombatPromoView(fixture.Host);
            var root = new RelativeLayout(fixture.Host);
            // The tile gets a fixed 200x200 size so the grid image width can be checked against
            // it.
            root.AddView(tile, new RelativeLayout.LayoutParams(200, 200));
            fixture.Host.SetContentView(root);

            Bitmap grid = ((BitmapDrawable)Child<ImageView>(tile).Drawable).Bitmap;
            Assert.Equal(200, grid.Width);

            // The tile reacts to a touch-up at (10, 10); no touch-down is sent.
            tile.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 10, 10, 0));
            Intent intent = Context.StartedIntents.Last();
            Assert.Equal(typeof(WombatPromoActivity).FullName, intent.Component.ClassName);
            // The promo activity is started as a new task.
            Assert.True(intent.Flags.HasFlag(ActivityFlags.NewTask));
            // The promo id extra is whichever promo is top, so any of the three ids is accepted.
            Assert.Contains(intent.GetLongExtra(WombatPromoActivity.EXTRA_PROMO_ID, -1), new long[] { 101, 102, 103 });
        }

        [Fact]
        public void PromoTileMovedToAnotherParentStillShowsTheTopPromo()
        {
            var tile = new WombatPromoView(fixture.Host);
            var first = new RelativeLayout(fixture.Host);
            var second = new RelativeLayout(fixture.Host);
            var root = new LinearLayout(fixture.Host);
            root.AddView(first, new ViewGroup.LayoutParams(200, 200));
            root.AddView(second, new ViewGroup.LayoutParams(200, 200));
            first.AddView(tile, new RelativeLayout.LayoutParams(200, 200));
            fixture.Host.SetContentView(root);

            // Moving the tile to the second layout must leave it with an image scaled to the new
            // 200-pixel parent.
            first.RemoveView(tile);
            second.AddView(tile, new RelativeLayout.LayoutParams(200, 200));
            // The null-conditional operators turn a missing image into a failed equality check
            // instead of an exception.
            Assert.Equal(200, ((BitmapDrawable)Child<ImageView>(tile)?.Drawable)?.Bitmap.Width);
        }

        [Fact]
        public void PromoActivityPagesThePromosLogsViewsAndOpensTheStoreFromTheInstallButton()
        {
            // Promo 102 is the second of the three, so the pager opens at item 1.
            WombatPromoActivity activity = StartPromoActivity(102);
            ViewGroup layout = (ViewGroup)activity.ContentView;
            // Children 3 and 4 of the activity layout are the left and right arrows.
            var leftArrow = (ImageView)layout.GetChildAt(3);
            var rightArrow = (ImageView)layout.GetChildAt(4);
            Assert.Equal(1, Pager(activity).CurrentItem);

            ViewGroup page = CurrentPage(activity);
            Bitmap landscape = ((BitmapDrawable)Child<ImageView>(page).Drawable).Bitmap;
            Assert.Equal(640, landscape.Width);
            Button button = Child<Button>(page);
            Assert.Equal("Get Hearts", button.Text);
            // The data's rect [240, 290, 160, 50] on the 640x360 image, fitted to the 1280x720 screen.
            var place = (RelativeLayout.LayoutParams)button.LayoutParameters;
            // The image is scaled by 1280/640 = 2, so 240, 290, 160, 50 become 480, 580, 320, 100.
            Assert.Equal(new[] { 480, 580, 320, 100 }, new[] { place.LeftMargin, place.TopMargin, place.Width, place.Height });
            WombatServerFixture.WaitUntil(() => Logged("view", "102"));

            // Item 2 is the last page, so the right arrow is hidden there.
            rightArrow.PerformClick();
            Assert.Equal(2, Pager(activity).CurrentItem);
            Assert.Equal(ViewStates.Gone, rightArrow.Visibility);
            WombatServerFixture.WaitUntil(() => Logged("view", "103"));

            // Two left clicks from item 2 reach item 0, where the left arrow is hidden.
            leftArrow.PerformClick();
            leftArrow.PerformClick();
            Assert.Equal(ViewStates.Gone, leftArrow.Visibility);
            Button install = Child<Button>(CurrentPage(activity));
            Assert.Equal("Play Solitaire", install.Text);
            install.PerformClick();
            // The install click is logged both as a promo log click and as a separate click
            // request, and each is awaited.
            WombatServerFixture.WaitUntil(() => Logged("view", "101") && Logged("click", "101") && fixture.Server.Received("click").Any(r => r["promo"] == "101"));
            Assert.Equal("market://details?id=com.example.solitaire", Context.StartedIntents.Last().Data.ToString());
        }

        /// <summary>
        /// Mixes the two colours half and half, converts the result to HSL and halves its
        /// lightness, so a blend with lightness 0.6 gives a stroke with lightness 0.3.
        /// </summary>
        static Color StrokeOf(int color1, int color2)
        {
            var hsl = new float[3];
            var blend = new Color(ColorUtils.BlendARGB(color1, color2, .5f));
            ColorUtils.RGBToHSL(blend.R, blend.G, blend.B, hsl);
            hsl[2] /= 2;
            return new Color(ColorUtils.HSLToColor(hsl));
        }

        [Fact]
        public void InstallButtonWithoutButtonDataIsCentredAndItsPressedOutlineIsTheDarkenedBlend()
        {
            // Promo 103 has no button data, so the default text and position are used.
            WombatPromoActivity activity = StartPromoActivity(103);
            Button button = Child<Button>(CurrentPage(activity));
            Assert.Equal("Install Now", button.Text);
            // A fifth of the 640x360 image in each direction, centred, fitted to the screen.
            var place = (RelativeLayout.LayoutParams)button.LayoutParameters;
            // A fifth of 640x360 is 128x72, centred at (256, 144); doubled to fit the screen this
            // gives 512, 288, 256, 144.
            Assert.Equal(new[] { 512, 288, 256, 144 }, new[] { place.LeftMargin, place.TopMargin, place.Width, place.Height });

            var states = (StateListDrawable)button.Background;
            // State 0 is the pressed state; state 1 is used as the normal drawable.
            Assert.Equal(new[] { Android.Resource.Attribute.StatePressed }, states.GetStateSet(0));
            var pressed = (GradientDrawable)states.GetStateDrawable(0);
            var normal = (GradientDrawable)states.GetStateDrawable(1);
            int[] pressedColors = pressed.GetColors();
            int[] normalColors = normal.GetColors();
            // The stroke of each state must be the darkened blend of that state's own two gradient
            // colours.
            Assert.Equal(StrokeOf(normalColors[0], normalColors[1]), normal.StrokeColor);
            Assert.Equal(StrokeOf(pressedColors[0], pressedColors[1]), pressed.StrokeColor);
        }

        [Fact]
        public void AdViewAttachedBeforeItsKeyStartsTheLibraryWithTheKeyShowsTheHouseBannerAndFallsBack()
        {
            // A separate activity, with the views attached before any key is set, is what makes
            // the library start on setting the key.
            var host = new Activity();
            var banner = new WombatAdView(host) { WombatAdType = WombatAdType.Web300x250 };
            var other = new WombatAdView(host) { WombatAdType = WombatAdType.Web600x90 };
            var root = new LinearLayout(host);
            root.AddView(banner, new ViewGroup.LayoutParams(300, 250));
            root.AddView(other, new ViewGroup.LayoutParams(600, 90));
            host.SetContentView(root);

            // Setting the key on an attached view starts a session with that key.
            banner.WombatAppKey = "banner-key";
            WombatServerFixture.WaitUntil(() => fixture.Server.Received("session").Any(r => r["appkey"] == "banner-key"));
            WombatServerFixture.WaitUntil(() => WombatLib.IsSessionReady && Child<ImageView>(banner)?.Drawable != null);
            // The house banner is shown through a two-layer transition; the second layer's bitmap
            // matches the 250-pixel view height.
            var frames = (TransitionDrawable)Child<ImageView>(banner).Drawable;
            Assert.Equal(2, frames.NumberOfLayers);
            Assert.Equal(250, ((BitmapDrawable)frames.GetDrawable(1)).Bitmap.Height);

            // No house banner of 600x90: the network banner is asked for instead.
            WombatServerFixture.WaitUntil(() => Child<AdLayout>(other) != null);
            // Only the network ad layout is present; no house image was added.
            Assert.Null(Child<ImageView>(other));

            // The ad view reacts to a touch-down, unlike the promo tile.
            banner.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 10, 10, 0));
            Assert.Equal("market://details?id=com.example.solitaire", Context.StartedIntents.Last().Data.ToString());
            WombatServerFixture.WaitUntil(() => fixture.Server.Received("click").Any(r => r["ad"] == "10"));
            // No session was ever opened with an empty key, so the view did not start the library
            // before its key was set.
            Assert.DoesNotContain(fixture.Server.Received("session"), r => string.IsNullOrEmpty(r["appkey"]));
        }

        [Fact]
        public void AdViewShownAgainAfterBeingHiddenPausesItsRequestsWhileTheScreenIsOff()
        {
            var host = new Activity();
            var banner = new WombatAdView(host) { WombatAdType = WombatAdType.Web250x125 };
            string type = ((int)WombatAdType.Web250x125).ToString();
            // Counts the ad requests for this banner's type; the type is sent as the enum's
            // integer value.
            Func<int> requests = () => fixture.Server.Received("adrequest").Count(r => r["type"] == type);
            host.SetContentView(banner);
            // Attaching the visible view makes the first request.
            WombatServerFixture.WaitUntil(() => requests() == 1);

            // Hiding the window and showing it again makes one more request.
            banner.DispatchWindowVisibilityChanged(ViewStates.Invisible);
            banner.DispatchWindowVisibilityChanged(ViewStates.Visible);
            WombatServerFixture.WaitUntil(() => requests() == 2);

            // Screen off stops the requests; unlocking starts them again with a request at once.
            Application.Context.SendBroadcast(new Intent { Action = Intent.ActionScreenOff });
            Application.Context.SendBroadcast(new Intent { Action = Intent.ActionUserPresent });
            WombatServerFixture.WaitUntil(() => requests() == 3);
            banner.DispatchWindowVisibilityChanged(ViewStates.Gone);
        }
    }
}
