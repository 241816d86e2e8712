/*
 * Shows a full-screen, swipeable gallery of ready promos, one page per promo, with a close button
 * and left and right arrows over it. OnCreate reads the promo list from WombatPromoLib once and
 * hands that same list object to the pager adapter. The adapter gives each page fragment only a
 * promo id, and the fragment looks the promo back up through the activity. A view is logged when
 * the gallery first shows and on each page change, and a click is logged from a page's button.
 * Each page picks a landscape or portrait image by its own size, caches the decoded bitmap until
 * its view is destroyed, and sizes and places an install button over the image from JSON button
 * data.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Java.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Collections.Generic;
using static Android.Support.V13.App.FragmentStatePagerAdapter;
using Android.Support.V13.App;
using Android.Support.V4.View;
using Android.Support.V4.Graphics;
using System.Json;
using System.Net;
using Java.Lang;
using System.Linq;
using System.Timers;
using Wombat;

namespace WombatXamarin
{
    [Activity(Label = "Check out our games", Theme = "@android:style/Theme.NoTitleBar")]
    public class WombatPromoActivity : Activity
    {
        /// <summary>
        /// Intent extra key for a long promo id; WombatPromoView sets it so the gallery opens on
        /// that promo.
        /// </summary>
        public const string EXTRA_PROMO_ID = "promoId";

        /// <summary>
        /// Debounce window for the close button, measured from startTime.
        /// </summary>
        static readonly TimeSpan CLOSE_DELAY = TimeSpan.FromMilliseconds(800);

        RelativeLayout layout;
        ViewPager viewPager;
        PagerAdapter pagerAdapter;
        ImageButton closeButton;
        TextView noPromosText;
        /// <summary>
        /// The same list object backs the pager adapter, so a page position indexes both
        /// identically. It is read once in OnCreate and not refreshed.
        /// </summary>
        List<PromoResult> promoCache;
        /// <summary>
        /// Set at the end of setup, after the jump to the requested page. CloseButton_Click
        /// compares against it.
        /// </summary>
        DateTime startTime;
        ImageView leftArrow;
        ImageView rightArrow;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // RequestWindowFeature must run before SetContentView, or Android throws.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

            // The order of this list decides the page order.
            promoCache = WombatPromoLib.GetReadyPromoResults();

            // Create parent layout
            layout = new RelativeLayout(this);

            
            // Create no ads text
            noPromosText = new TextView(this);
            noPromosText.SetText(Resource.String.NoAdsAvailable);
            noPromosText.TextSize = 32;
            noPromosText.TextAlignment = TextAlignment.Center;
            noPromosText.Gravity = GravityFlags.Center;

            // Center the no ads text
            var missingTextLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            missingTextLayoutParams.AddRule(LayoutRules.CenterHorizontal);
            missingTextLayoutParams.AddRule(LayoutRules.CenterVertical);
            // Added first, so the pager, close button and arrows added later lie above it in the
            // RelativeLayout's drawing order.
            layout.AddView(noPromosText, missingTextLayoutParams);


            // Create view pager
            viewPager = new ViewPager(this);
            // FragmentStatePagerAdapter adds page fragments into the container with the pager's
            // id, so the pager needs an id before it gets an adapter.
            viewPager.Id = 16946181;
            // Subscribed before the initial jump below, so that jump reaches
            // ViewPager_PageSelected.
            viewPager.PageSelected += ViewPager_PageSelected;

            // Create pager adapter
            pagerAdapter = new ScreenSlidePagerAdapter(FragmentManager, promoCache);
            viewPager.Adapter = pagerAdapter;

            // Add to parent layout
            layout.AddView(viewPager);


            // Create close button
            closeButton = new ImageButton(this);
            closeButton.SetImageResource(Resource.Drawable.closebutton);
            closeButton.SetScaleType(ImageView.ScaleType.FitCenter);
            closeButton.SetBackgroundColor(Color.Transparent);
            closeButton.Click += CloseButton_Click;

            float density = Resources.DisplayMetrics.Density;
            // A 75 dp square converted to pixels and pinned to the top-right corner. For example,
            // density 2 gives 150 px with 20 px top and right margins.
            var closeLayoutParams = new RelativeLayout.LayoutParams((int)(75 * density), (int)(75 * density));
            closeLayoutParams.SetMargins(0, (int)(10 * density), (int)(10 * density), 0);
            closeLayoutParams.AddRule(LayoutRules.AlignParentRight);
            closeLayoutParams.AddRule(LayoutRules.AlignParentTop);

            // Add to parent layout
            layout.AddView(closeButton, closeLayoutParams);


            // Set as content view
            SetContentView(layout);

            // Unlike the check below, this runs without a null check on promoCache. With no
            // matching extra the id is -1, nothing matches, and the pager stays on page 0.
            PromoResult initialPromo = promoCache.FirstOrDefault(p => p.id == Intent.GetLongExtra(EXTRA_PROMO_ID, -1));

            // Log view
            if (promoCache != null && promoCache.Count > 0)
            {
                // PageSelected does not fire for the initial page, so the view of the promo shown
                // first, the requested one or else the first, is logged here by hand.
                WombatPromoLib.LogPromoView(initialPromo ?? promoCache[0]);
            }

            // Try to set to desired promo
            {
                if (initialPromo != null)
                {
                    // Jumping without animation raises PageSelected, whose view of that promo
                    // LogPromoView skips, as it was logged above.
                    viewPager.SetCurrentItem(promoCache.IndexOf(initialPromo), false);
                }
            }

            // Get start time
            startTime = DateTime.Now;


            // Create left/right arrow
            float arrowWidth = Resources.DisplayMetrics.WidthPixels * 0.125f;
            // Each arrow is an eighth of the screen width in pixels by 200 dp, for example 135 px
            // wide on a 1080 px screen. Each is vertically centred on its edge and added last, so
            // it sits above the pager.
            leftArrow = new ImageView(this);
            leftArrow.SetImageResource(Resource.Drawable.leftarrow);
            var leftArrowLayoutParams = new RelativeLayout.LayoutParams((int)arrowWidth, (int)(200 * density));
            leftArrowLayoutParams.AddRule(LayoutRules.CenterVertical);
            layout.AddView(leftArrow, leftArrowLayoutParams);

            rightArrow = new ImageView(this);
            rightArrow.SetImageResource(Resource.Drawable.rightarrow);
            var rightArrowLayoutParams = new RelativeLayout.LayoutParams((int)arrowWidth, (int)(200 * density));
            rightArrowLayoutParams.AddRule(LayoutRules.AlignParentRight);
            rightArrowLayoutParams.AddRule(LayoutRules.CenterVertical);
            layout.AddView(rightArrow, rightArrowLayoutParams);


            // Assign events to arrows
            UpdateArrows();
            // UpdateArrows above runs before the handlers are attached, because the PageSelected
            // raised by the earlier jump came while the arrows were still null. Each arrow steps
            // one page with animation. The arrow at an end is hidden, so it takes no clicks there.
            leftArrow.Click += (s, e) =>
            {
                viewPager.SetCurrentItem(viewPager.CurrentItem - 1, true);
            };
            rightArrow.Click += (s, e) =>
            {
                viewPager.SetCurrentItem(viewPager.CurrentItem + 1, true);
            };

        }

        /// <summary>
        /// Logs the view of each newly selected page and refreshes the arrows. The range check
        /// drops positions outside the cache.
        /// </summary>
        void ViewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            if (promoCache != null && e.Position >= 0 && e.Position < promoCache.Count)
            {
                WombatPromoLib.LogPromoView(promoCache[e.Position]);
            }

            UpdateArrows();
        }
        void UpdateArrows()
        {
            // The initial SetCurrentItem in OnCreate raises PageSelected before the arrows exist,
            // so this returns early then.
            if (leftArrow == null || rightArrow == null)
            {
                return;
            }

            int currentItem = viewPager.CurrentItem;

            if (promoCache == null || promoCache.Count == 0)
            {
                leftArrow.Visibility = ViewStates.Gone;
                rightArrow.Visibility = ViewStates.Gone;
                return;
            }

            // Only the arrow toward an existing neighbour shows. With 3 promos, page 0 shows only
            // the right arrow, page 2 only the left, and page 1 both. A single promo hides both,
            // since 0 is also Count - 1.
            if (currentItem == 0)
            {
                leftArrow.Visibility = ViewStates.Gone;
            }
            else
            {
                leftArrow.Visibility = ViewStates.Visible;
            }

            if (currentItem == promoCache.Count - 1)
            {
                rightArrow.Visibility = ViewStates.Gone;
            }
            else
            {
                rightArrow.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Finishes the activity only once more than CLOSE_DELAY has passed since startTime. A tap
        /// 0.5 s after setup is ignored; a tap at 1 s closes.
        /// </summary>
        void CloseButton_Click(object sender, EventArgs e)
        {
            // Only close if it's passed the debounce
            if (DateTime.Now - startTime > CLOSE_DELAY)
            {
                Finish();
            }
        }

        /// <summary>
        /// Searches the shared cache linearly by id and returns the first match or null. Page
        /// fragments use it to resolve the id in their arguments.
        /// </summary>
        PromoResult GetPromoById(long promoId)
        {
            foreach (var promo in promoCache)
            {
                if (promo.id == promoId)
                {
                    return promo;
                }
            }

            return null;
        }


        /// <summary>
        /// Builds one page per cached promo. FragmentStatePagerAdapter destroys off-screen
        /// fragments and keeps their saved state, so GetItem re-creates pages as the user swipes.
        /// </summary>
        class ScreenSlidePagerAdapter : FragmentStatePagerAdapter
        {
            List<PromoResult> promoCache;
            public override int Count
            {
                get
                {
                    // Follows the list's current count; an empty list gives a pager with no pages.
                    return promoCache.Count;
                }
            }

            public ScreenSlidePagerAdapter(FragmentManager fm, List<PromoResult> promoCache) : base(fm)
            {
                this.promoCache = promoCache;
            }

            /// <summary>
            /// Only the promo id travels in the arguments bundle, which Android keeps when it
            /// re-creates the fragment. The promo itself is resolved later through the activity.
            /// </summary>
            public override Fragment GetItem(int position)
            {
                var fragment = new ScreenSlidePageFragment();
                var bundle = new Bundle();
                bundle.PutLong("id", promoCache[position].id);
                fragment.Arguments = bundle;
                return fragment;
            }
        }

        /// <summary>
        /// One page: an ImageView filling the page, with an install button placed over the image.
        /// The image and button are laid out again on each change of the page's bounds.
        /// </summary>
        class ScreenSlidePageFragment : Fragment
        {
            PromoResult promo;
            RelativeLayout relativeLayout;
            ImageView image;
            Button button;
            /// <summary>
            /// Button rect from the JSON button data, in bitmap pixels, or null for the centred
            /// default. UpdateButtonData sets it and MainLayoutChanged reads it.
            /// </summary>
            RectF originalButtonRect;
            /// <summary>
            /// Decoded images are cached per orientation and recycled in OnDestroyView. A recycled
            /// one is decoded again when it is next needed.
            /// </summary>
            Bitmap landscapeBitmap;
            Bitmap portraitBitmap;

            /// <summary>
            /// Android re-creates fragments through a public parameterless constructor, so data
            /// comes in through Arguments instead of constructor parameters.
            /// </summary>
            public ScreenSlidePageFragment() : base()
            {
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                long id = Arguments.GetLong("id");

                // The promo is resolved by id through the hosting WombatPromoActivity's cache.
                var activity = Activity as WombatPromoActivity;
                promo = activity.GetPromoById(id);

                relativeLayout = new RelativeLayout(container.Context);
                relativeLayout.SetBackgroundResource(17170446);
                image = new ImageView(container.Context);
                relativeLayout.AddView(image, new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

                // The button starts with no data here; its text, colours and position come from
                // MainLayoutChanged once the layout has a size.
                button = CreateButton();
                relativeLayout.AddView(button);

                // Image choice and button placement wait for layout, since both depend on the
                // page's width and height.
                relativeLayout.LayoutChange += MainLayoutChanged;

                return relativeLayout;
            }

            /// <summary>
            /// Decodes at full quality first. If that throws, it retries with RGB_565, which uses
            /// two bytes per pixel instead of the four of the default ARGB_8888, halving memory at
            /// some loss of colour depth.
            /// </summary>
            Bitmap DecodeBitmapScaleForMemory (string path)
            {
                try
                {
                    return BitmapFactory.DecodeFile(path);
                }
                catch
                {
                    BitmapFactory.Options options = new BitmapFactory.Options();
                    options.InJustDecodeBounds = false;
                    options.InPreferredConfig = Bitmap.Config.Rgb565;
                    options.InDither = true;
                    return BitmapFactory.DecodeFile(path, options);
                }
            }

            void MainLayoutChanged(object sender, View.LayoutChangeEventArgs e)
            {
                // Proceeds only when the bounds change; an unchanged relayout keeps the current
                // image and button.
                if (e.OldLeft == e.Left && e.OldRight == e.Right && e.OldTop == e.Top && e.OldBottom == e.Bottom)
                {
                    return;
                }

                Bitmap bitmap;
                // A page wider than tall picks landscape, for example 1920x1080. A square page
                // counts as portrait.
                if (e.Right - e.Left > e.Bottom - e.Top)
                {
                    if (landscapeBitmap == null || landscapeBitmap.IsRecycled)
                    {
                        bitmap = landscapeBitmap = DecodeBitmapScaleForMemory(WombatPromoLib.GetPromoImageFile(promo.landscape).Path);
                    }
                    else
                    {
                        bitmap = landscapeBitmap;
                    }

                    // UpdateButtonData runs before the rect is read below, because it sets
                    // originalButtonRect for this orientation.
                    UpdateButtonData(promo.landscapeButtonData);
                }
                else
                {
                    if (portraitBitmap == null || portraitBitmap.IsRecycled)
                    {
                        bitmap = portraitBitmap = DecodeBitmapScaleForMemory(WombatPromoLib.GetPromoImageFile(promo.portrait).Path);
                    }
                    else
                    {
                        bitmap = portraitBitmap;
                    }

                    UpdateButtonData(promo.portraitButtonData);
                }

                image.SetImageBitmap(bitmap);


                // Figure button span
                Matrix imageMatrix = image.ImageMatrix;
                RectF buttonRect;

                // The default rect is centred and spans 20% of the bitmap in each direction, since
                // buttonWidth is added on both sides. A 1000x500 bitmap gives (400, 200, 600,
                // 300).
                if (originalButtonRect == null)
                {
                    // Create default button dimensions
                    float buttonWidth = bitmap.Width * .1f;
                    float buttonHeight = bitmap.Height * .1f;
                    buttonRect = new RectF(bitmap.Width / 2 - buttonWidth, bitmap.Height / 2 - buttonHeight, bitmap.Width / 2 + buttonWidth, bitmap.Height / 2 + buttonHeight);
                }
                else
                {
                    // Copy original data rectangle
                    buttonRect = new RectF(originalButtonRect);
                }

                // Maps the rect from bitmap pixels into the ImageView's coordinates through its
                // current image matrix, so the button follows the image's scaling and offset. A
                // copy is mapped so originalButtonRect stays in bitmap pixels.
                imageMatrix.MapRect(buttonRect);

                // Layout button to fit rectangle
                var buttonLayoutParams = new RelativeLayout.LayoutParams((int)(buttonRect.Width() + .5f), (int)(buttonRect.Height() + .5f));
                // Adding .5 before the int cast rounds non-negative values to the nearest pixel.
                // The margins place the button at the mapped rect's top-left corner.
                buttonLayoutParams.TopMargin = (int)(buttonRect.Top + .5f);
                buttonLayoutParams.LeftMargin = (int)(buttonRect.Left + .5f);
                button.LayoutParameters = buttonLayoutParams;


                // Create TouchDelegate for button with leniency
                var touchDelegateRectangle = new Rect((int)(buttonRect.Left - buttonRect.Width() / 2), (int)(buttonRect.Top - buttonRect.Height()), (int)(buttonRect.Right + buttonRect.Width() / 2), (int)(buttonRect.Bottom + buttonRect.Height()));
                // The touch area grows by half the button's width on each side and by a full
                // height above and below. A button at (100, 300, 300, 350) gets (0, 250, 400,
                // 400).
                relativeLayout.TouchDelegate = new CustomTouchDelegate(touchDelegateRectangle, button);


                // Calculate text size
                float sampleTextSize = 10;
                {
                    // The text is measured at a sample size of 10 px, then scaled so it fills 75%
                    // of the content width or height, whichever is tighter.
                    float density = button.Context.Resources.DisplayMetrics.Density;

                    button.Paint.TextSize = sampleTextSize;

                    Rect textBounds = new Rect();
                    button.Paint.GetTextBounds(button.Text, 0, button.Text.Length, textBounds);


                    float contentWidth = buttonRect.Width() - button.PaddingLeft - button.PaddingRight;
                    // A ratio above 1 means the sample text already overflows 75% of that side.
                    float ratioX = textBounds.Width() / (contentWidth * 0.75f);
                    float contentHeight = buttonRect.Height() - button.PaddingTop - button.PaddingBottom;
                    float ratioY = textBounds.Height() / (contentHeight * 0.75f);


                    // Dividing by density turns pixels into dp, which TextSize reads as sp. For
                    // example, text 80 px wide in a 400 px content width gives ratioX = 80/300 ≈
                    // 0.27 and 37.5 px. If the height allows 100 px, the width wins, and density 2
                    // makes 18.75.
                    button.TextSize = Java.Lang.Math.Min(sampleTextSize / ratioX / density, sampleTextSize / ratioY / density);
                }
            }

            /// <summary>
            /// The stroke is the 50/50 blend of the two gradient colours with its HSL lightness
            /// halved; a blend of lightness 0.6 gives a 0.3 border.
            /// </summary>
            Android.Graphics.Color CalculateStrokeColor(Android.Graphics.Color buttonColor1, Android.Graphics.Color buttonColor2)
            {
                Android.Graphics.Color strokeColor = new Android.Graphics.Color(ColorUtils.BlendARGB(buttonColor1.ToArgb(), buttonColor2.ToArgb(), .5f));

                float[] hsl = new float[3];
                ColorUtils.RGBToHSL(strokeColor.R, strokeColor.G, strokeColor.B, hsl);

                hsl[2] = hsl[2] / 2;

                return new Android.Graphics.Color(ColorUtils.HSLToColor(hsl));
            }

            /// <summary>
            /// The pressed shade scales saturation by 0.85 and doubles lightness, capped at 1.
            /// Lightness 0.3 becomes 0.6, and anything from 0.5 up becomes white.
            /// </summary>
            Android.Graphics.Color CalculatePressedColor(Android.Graphics.Color original)
            {
                float[] hsl = new float[3];
                ColorUtils.RGBToHSL(original.R, original.G, original.B, hsl);

                hsl[1] = hsl[1] * 0.85f;
                hsl[2] = Java.Lang.Math.Min(1f, hsl[2] * 2);

                return new Android.Graphics.Color(ColorUtils.HSLToColor(hsl));
            }

            /// <summary>
            /// Uses relativeLayout's context, so it must be called after OnCreateView creates
            /// relativeLayout.
            /// </summary>
            Button CreateButton()
            {
                Button button = new Button(relativeLayout.Context);
                button.SetTypeface(Typeface.Default, TypefaceStyle.Bold);

                button.Click += Button_Click;

                return button;
            }
            /// <summary>
            /// Each field is parsed on its own, so a missing or malformed key keeps only that
            /// default. Without a rect the button gets the centred default rect.
            /// </summary>
            void UpdateButtonData(JsonValue buttonData)
            {
                // These defaults stay when a key is absent or fails to parse. A null buttonData
                // makes each ContainsKey throw inside its try, so every default is kept.
                string text = "Install Now";
                Android.Graphics.Color textColor = Android.Graphics.Color.White;
                Android.Graphics.Color buttonColor1 = Android.Graphics.Color.DarkGray;
                Android.Graphics.Color buttonColor2 = Android.Graphics.Color.LightGray;
                RectF rect = null;

                try
                {
                    if (buttonData.ContainsKey("text"))
                    {
                        text = (string)buttonData["text"];
                    }
                }
                catch
                {

                }

                try
                {
                    if (buttonData.ContainsKey("textColor"))
                    {
                        // ParseColor accepts #RRGGBB, #AARRGGBB or a colour name. Anything else
                        // throws, and the default is kept.
                        textColor = Android.Graphics.Color.ParseColor((string)buttonData["textColor"]);
                    }
                }
                catch
                {

                }

                try
                {
                    if (buttonData.ContainsKey("buttonColor1"))
                    {
                        buttonColor1 = Android.Graphics.Color.ParseColor((string)buttonData["buttonColor1"]);
                    }
                }
                catch
                {

                }

                try
                {
                    if (buttonData.ContainsKey("buttonColor2"))
                    {
                        buttonColor2 = Android.Graphics.Color.ParseColor((string)buttonData["buttonColor2"]);
                    }
                }
                catch
                {

                }

                try
                {
                    if (buttonData.ContainsKey("rect"))
                    {
                        // The array is read as [left, top, width, height] in bitmap pixels and
                        // turned into edges, so [100, 200, 300, 80] gives (100, 200, 400, 280). A
                        // short array or a non-numeric entry throws, leaving rect null.
                        rect = new RectF((float)buttonData["rect"][0], (float)buttonData["rect"][1], (int)buttonData["rect"][0] + (int)buttonData["rect"][2], (int)buttonData["rect"][1] + (int)buttonData["rect"][3]);
                    }
                }
                catch
                {

                }

                UpdateButtonData(text, textColor, rect, buttonColor1, buttonColor2);
            }

            /// <summary>
            /// Applies the text and colours, builds the normal and pressed backgrounds, and stores
            /// rect for the next placement in MainLayoutChanged.
            /// </summary>
            void UpdateButtonData(string text, Android.Graphics.Color textColor, RectF rect, Android.Graphics.Color buttonColor1, Android.Graphics.Color buttonColor2)
            {
                button.Text = text;
                button.SetTextColor(textColor);


                var strokeColor = CalculateStrokeColor(buttonColor1, buttonColor2);
                var pressColor1 = CalculatePressedColor(buttonColor1);
                var pressColor2 = CalculatePressedColor(buttonColor2);
                var pressStrokeColor = CalculateStrokeColor(pressColor1, pressColor2);


                // Set normal background
                var normalDrawable = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { buttonColor1.ToArgb(), buttonColor2.ToArgb() });
                normalDrawable.SetShape(ShapeType.Rectangle);
                // GradientDrawable takes the corner radius and stroke width in pixels, not dp.
                normalDrawable.SetCornerRadius(10);
                normalDrawable.SetStroke(3, strokeColor);



                // Set pressed background
                var pressedDrawable = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { pressColor1.ToArgb(), pressColor2.ToArgb() });
                pressedDrawable.SetShape(ShapeType.Rectangle);
                pressedDrawable.SetCornerRadius(10);
                pressedDrawable.SetStroke(3, pressStrokeColor);

                // The pressed state must be added before the empty state set, since the first
                // matching entry wins and an empty set matches every state.
                var stateListDrawable = new StateListDrawable();
                stateListDrawable.AddState(new int[] { Android.Resource.Attribute.StatePressed }, pressedDrawable);
                stateListDrawable.AddState(new int[] { }, normalDrawable);

                button.SetBackgroundDrawable(stateListDrawable);

                // Set last, because MainLayoutChanged reads it right after calling this method.
                originalButtonRect = rect;
            }

            /// <summary>
            /// Logs the click, then goes to the store when a market id exists, first requesting
            /// clickUrl in the background if there is one. With only a clickUrl, it opens that URL
            /// in a viewer.
            /// </summary>
            void Button_Click(object sender, EventArgs e)
            {
                if (promo != null)
                {
                    WombatPromoLib.LogPromoClick(promo);

                    if (!string.IsNullOrEmpty(promo.marketId))
                    {
                        // Fire and forget
                        
                        if (!string.IsNullOrEmpty(promo.clickUrl))
                        {
                            // The downloaded string is not read. A relative or malformed URL is
                            // skipped.
                            WebClient wc = new WebClient();
                            if (Uri.TryCreate(promo.clickUrl, UriKind.Absolute, out Uri clickUri))
                            {
                                wc.DownloadStringAsync(clickUri);
                            }
                        }

                        WombatLib.DetectAndLaunchStore(promo.marketId);
                    }
                    else if (!string.IsNullOrEmpty(promo.clickUrl))
                    {
                        // Open browser with url
                        Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(promo.clickUrl));
                        // Starting from the application context rather than an activity requires
                        // the NewTask flag.
                        intent.AddFlags(ActivityFlags.NewTask);

                        Android.App.Application.Context.StartActivity(intent);
                    }
                }
            }


            /// <summary>
            /// Bitmaps are recycled with the view, but the cached fields stay set.
            /// MainLayoutChanged then sees IsRecycled and decodes again when the view is rebuilt.
            /// </summary>
            public override void OnDestroyView()
            {
                base.OnDestroyView();

                // Recycle bitmaps
                if (landscapeBitmap != null && !landscapeBitmap.IsRecycled)
                {
                    landscapeBitmap.Recycle();
                }

                if (portraitBitmap != null && !portraitBitmap.IsRecycled)
                {
                    portraitBitmap.Recycle();
                }
            }
        }
    }
}
