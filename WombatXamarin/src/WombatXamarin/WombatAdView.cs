/*
 * A layout that, while its window is visible, asks WombatLib for an ad at once and then every 32
 * seconds, and shows the answer either as an Amazon network banner or as a downloaded Wombat
 * image. Responses of type Fallback or FallbackToStandardWPBanner show the Amazon view. When that
 * view fails to load, its listener calls showWombat, which only draws for a StandardWPBanner or
 * FallbackToStandardWPBanner response. A screen receiver pauses polling when the screen turns off
 * and resumes it after unlock. Timer, network and UI threads all touch the timer, showingWombat
 * and adData, so visible changes are posted with RunOnUiThread.
 */
using System;
using Android.Graphics;
using System.Threading.Tasks;
using System.Net;
using WombatXamarin;
using Android.Graphics.Drawables;
using System.Threading;
using System.Timers;
using Android.Widget;
using Com.Amazon.Device.Ads;
using Android.Content;
using Android.Views;
using Android.App;
using Android.Runtime;
using Wombat;

namespace WombatXamarin
{
    /// <summary>
    /// The WombatAdView class renders Fixed sized ads from enum WombatAdType
    /// </summary>
    public sealed class WombatAdView : RelativeLayout
    {
        /// <summary>
        /// Static, so one initialization covers every view in the process.
        /// </summary>
        internal static bool DidInit = false;
        //The app Key is passed the adview from the base activity to initialize Wombat
        public string WombatAppKey
        {
            get { return wombatAppKey; }
            set
            {
                wombatAppKey = value;
                // A view that is not yet attached gets initialized from OnAttachedToWindow
                // instead.
                if (IsAttachedToWindow)
                {
                    CheckInit();
                }
            }
        }
        private string wombatAppKey;
        //The ad type is one of the WombatAdType values.
        public WombatAdType WombatAdType { get; set; } 
        //Whether a Wombat ad is currently showing
        public bool showingWombat = false;

        private AdData adData;
        private System.Timers.Timer adRequestTimer = null;
        // Kept so it is not collected before it fires; disposed when the next house ad replaces it.
        private System.Threading.Timer transitionTimer;
        private Activity parentActivity;
        private ImageView wombatImageView;
        private AdLayout amazonAdView;
        private AmazonAdListener adListener;
        ScreenReciever screenRec;

        /// <summary>
        /// Screen off stops polling; ActionUserPresent, which is sent after unlocking, starts it
        /// again.
        /// </summary>
        class ScreenReciever : BroadcastReceiver
        {
            WombatAdView view;
            public ScreenReciever(WombatAdView view)
            {
                this.view = view;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (intent.Action == Intent.ActionScreenOff)
                    this.view.StopAdRequests();
                else if (intent.Action == Intent.ActionUserPresent)
                    this.view.StartAdRequests();
            }
        }

        class AmazonAdListener : DefaultAdListener
        {
            WombatAdView view;
            public AmazonAdListener(WombatAdView view)
            {
                this.view = view;
            }

            /// <summary>
            /// The Amazon ad failing is what brings up the Wombat image, unless one is already
            /// shown or downloading.
            /// </summary>
            public override void OnAdFailedToLoad(IAd adUnit, AdError adError)
            {
                if (!this.view.showingWombat)
                    this.view.showWombat();
            }
        }

        public WombatAdView(Activity parentActivity) : base(parentActivity)
        {
            this.parentActivity = parentActivity; 
        }


        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            CheckInit();
            RegisterScreenStateBroadcastReceiver();
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            UnRegisterScreenStateBroadcastReceiver();
        }

        /// <summary>
        /// Visible resumes requests and listens to the screen again. Gone also destroys both child
        /// ad views. Any other state only pauses, keeping the views for reuse.
        /// </summary>
        protected override void OnWindowVisibilityChanged(ViewStates visibility)
        {
            base.OnWindowVisibilityChanged(visibility);
            if (visibility == ViewStates.Visible)
            {
                StartAdRequests();
                RegisterScreenStateBroadcastReceiver();
            }
            else if (visibility == ViewStates.Gone)
            {
                if (amazonAdView != null)
                {
                    // Gone destroys the Amazon view; showFreshAmazon builds a new one the next
                    // time it is needed.
                    RemoveView(amazonAdView);
                    amazonAdView.Destroy();
                    amazonAdView = null;
                }
                if (wombatImageView != null)
                {
                    RemoveView(wombatImageView);
                    wombatImageView = null;
                    // Reset so that a later Amazon failure may download the image again.
                    showingWombat = false;
                }
                StopAdRequests();
                UnRegisterScreenStateBroadcastReceiver();
            }
            else
            {
                StopAdRequests();
                UnRegisterScreenStateBroadcastReceiver();
            }
        }

        private void RegisterScreenStateBroadcastReceiver()
        {
            // The null check keeps the receiver registered only once, since both attaching and
            // becoming visible call this.
            if (screenRec == null)
            {
                IntentFilter filter = new IntentFilter(Intent.ActionScreenOff);
                filter.AddAction(Intent.ActionUserPresent);
                screenRec = new ScreenReciever(this);
                // Registered on the application context, so UnRegisterScreenStateBroadcastReceiver
                // must remove it through the same context.
                Context.ApplicationContext.RegisterReceiver(screenRec, filter);
            }
        }

        private void UnRegisterScreenStateBroadcastReceiver()
        {
            if (screenRec != null)
            {
                Context.ApplicationContext.UnregisterReceiver(screenRec);
                screenRec = null;
            }
        }

        private void StartAdRequests()
        {
            // A running timer means requests are already active, so repeated Visible events add no
            // timers or extra requests.
            if (adRequestTimer == null)
            {
                // A 32000 ms interval; System.Timers.Timer repeats by default and raises Elapsed
                // on a thread-pool thread.
                adRequestTimer = new System.Timers.Timer(32000);
                adRequestTimer.Elapsed += adRequestTimer_Elapsed;
                adRequestTimer.Start();
                // Asks at once rather than waiting for the first tick.
                RequestNewAd();
            }
        }

        private void StopAdRequests()
        {
            if (adRequestTimer != null)
            {
                adRequestTimer.Stop();
                // AdRecieved checks for a null timer to drop responses that arrive after a stop,
                // and a null timer also lets StartAdRequests create a fresh one.
                adRequestTimer = null;
            }
        }

        void adRequestTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            RequestNewAd();
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Only the Wombat image reacts to touches here; while the Amazon view is showing,
            // showingWombat is false.
            if (showingWombat && adData != null && adData.ClickUrl != null)
            {
                if (e.Action == MotionEventActions.Down)
                {
                    // With a market id, the click URL is only requested in the background (when it
                    // is an absolute URL) and the store is opened. Without a market id, the click
                    // URL itself is opened in a viewer.
                    if (!String.IsNullOrEmpty(adData.MarketId))
                    {
                        //Fire off clicktrack if it exists
                        if (!String.IsNullOrEmpty(adData.ClickUrl))
                        {
                            var wc = new WebClient();
                            Uri url;
                            if (Uri.TryCreate(adData.ClickUrl, UriKind.Absolute, out url))
                                wc.DownloadStringAsync(url);
                        }
                        WombatLib.DetectAndLaunchStore(adData.MarketId);
                    }
                    else if (!String.IsNullOrEmpty(adData.ClickUrl))
                    {
                        Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse(adData.ClickUrl));
                        // NewTask is needed because the activity is started from the application
                        // context rather than from an activity.
                        i.AddFlags(ActivityFlags.NewTask);
                        Application.Context.StartActivity(i);
                    }
                }
            }
            return base.OnTouchEvent(e);
        }

        private void AdRecieved(AdData data)
        {
            // Stored even when requests are stopped, so a later network-ad failure can still use
            // the last response.
            adData = data;
            if (adRequestTimer == null) return;
            if (data.ResponseType == ResponseType.Fallback)
            {
                showFreshAmazon();
            }
            else if (data.ResponseType == ResponseType.StandardWPBanner)
            {
                showWombat();
            }
            else if (data.ResponseType == ResponseType.FallbackToStandardWPBanner)
            {
                showFreshAmazon();
            }
        }

        private void showFreshAmazon()
        {
            hideWombat();
            // The Wombat image is hidden first, so other ad types show nothing for a fallback
            // response; only these two sizes have an Amazon banner.
            if (WombatAdType != WombatAdType.Web300x250 && WombatAdType != WombatAdType.Web600x90)
                return;
            if (amazonAdView != null)
            {
                ((Activity)Context).RunOnUiThread(() =>
                    {
                        // The existing view is reused. showWombat or hideAmazon may have set it
                        // Gone, so it is made visible before a new ad is loaded.
                        if (amazonAdView.Visibility != ViewStates.Visible)
                            amazonAdView.Visibility = ViewStates.Visible;
                        amazonAdView.LoadAd();
                    });
            }
            else
            {
                // Web600x90 maps to the 600x90 banner; Web300x250 keeps the 300x250 default.
                AdSize size = AdSize.SIZE300x250;
                if (WombatAdType == WombatAdType.Web600x90)
                    size = AdSize.SIZE600x90;

                amazonAdView = new AdLayout(parentActivity, size);
                adListener = new AmazonAdListener(this);
                amazonAdView.SetListener(adListener);

                RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                ((Activity)Context).RunOnUiThread(() =>
                    {
                        // Adding the view and loading happen on the UI thread because this can be
                        // reached from the timer's thread.
                        AddView(amazonAdView, layoutParams);
                        amazonAdView.LoadAd();
                    });
            }
        }

        private void hideAmazon()
        {
            if (amazonAdView != null)
            {
                ((Activity)Context).RunOnUiThread(() =>
                    {
                        amazonAdView.Visibility = ViewStates.Gone;
                    });
            }
        }

        private async Task showWombat()
        {
            // A Fallback response does not pass this check, so an Amazon failure after one leaves
            // the area empty.
            if (adData != null && (adData.ResponseType == ResponseType.StandardWPBanner ||
                adData.ResponseType == ResponseType.FallbackToStandardWPBanner))
            {
                // Set before the download so that Amazon failures during it do not start a second
                // download.
                showingWombat = true;
                Bitmap bm = null;
                try
                {
                    using (var webRequest = await WebRequest.Create(adData.ImageUrl).GetResponseAsync())
                    using (var stream = webRequest.GetResponseStream())
                        bm = await BitmapFactory.DecodeStreamAsync(stream);
                }
                catch (Exception)
                {
                }
                // A failed download or decode clears the flag, so a later response or network-ad
                // failure tries again.
                if (bm == null)
                {
                    showingWombat = false;
                    return;
                }

                // The image holds two stacked frames. Example: a 300x500 image gives two 300x250
                // bitmaps, the top one from rows 0 to 250 and the bottom one from rows 250 to 500.
                Bitmap topFrame = Bitmap.CreateBitmap(bm.Width, bm.Height / 2, bm.GetConfig());
                var topCanvas = new Canvas(topFrame);
                topCanvas.DrawBitmap(bm, new Rect(0, 0, bm.Width, bm.Height / 2),
                                    new Rect(0, 0, bm.Width, bm.Height / 2), null);

                Bitmap bottomFrame = Bitmap.CreateBitmap(bm.Width, bm.Height / 2, bm.GetConfig());
                var bottomCanvas = new Canvas(bottomFrame);
                bottomCanvas.DrawBitmap(bm, new Rect(0, bm.Height / 2, bm.Width, bm.Height),
                                    new Rect(0, 0, bm.Width, bm.Height / 2), null);

                // The drawable starts on the top frame; StartTransition later cross-fades to the
                // bottom one.
                var transition = new TransitionDrawable(new Drawable[] { new BitmapDrawable(topFrame), new BitmapDrawable(bottomFrame) });

                ((Activity)this.Context).RunOnUiThread(() =>
                {
                    // A hideWombat during the download leaves this stale image unshown.
                    if (!showingWombat)
                    {
                        return;
                    }
                    // The image view is created once and reused; it is only dropped when the
                    // window goes Gone.
                    if (wombatImageView == null)
                    {
                        wombatImageView = new ImageView(parentActivity);
                        RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(
                            ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                        AddView(wombatImageView, layoutParams);
                    }

                    wombatImageView.Visibility = ViewStates.Visible;
                    if (amazonAdView != null)
                        amazonAdView.Visibility = ViewStates.Gone;

                    wombatImageView.SetImageDrawable(transition);

                    //Animate the Imageview after 15 seconds
                    transitionTimer?.Dispose();
                    // One-shot: it fires after 15000 ms, because Timeout.Infinite is the period,
                    // and then posts a 1000 ms fade to the UI thread.
                    transitionTimer = new System.Threading.Timer((state) =>
                    {
                        ((Activity)this.Context).RunOnUiThread(() =>
                        {
                            transition.StartTransition(1000);
                        });
                    }, null, 15000, Timeout.Infinite);

                });
            }
        }

        private void hideWombat()
        {
            // Cleared on the calling thread, before the posted UI step runs.
            showingWombat = false;
            ((Activity)Context).RunOnUiThread(() =>
                {
                    if (wombatImageView != null)
                    {
                        // Made Invisible rather than removed, so the next showWombat can reuse the
                        // view.
                        wombatImageView.Visibility = ViewStates.Invisible;
                    }
                });
        }

        /// <summary>
        /// Maps each ad type to its pixel size at the origin; unlisted types get 250x250.
        /// </summary>
        private Rect GetAdBounds(WombatAdType type)
        {
            switch (type)
            {
                case WombatAdType.Web728x90:
                    return new Rect(0, 0, 728, 90);
                case WombatAdType.Web500x130:
                    return new Rect(0, 0, 500, 130);
                case WombatAdType.Web300x250:
                    return new Rect(0, 0, 300, 250);
                case WombatAdType.Web250x250:
                    return new Rect(0, 0, 250, 250);
                case WombatAdType.Web250x125:
                    return new Rect(0, 0, 250, 125);
                case WombatAdType.Web292x60:
                    return new Rect(0, 0, 292, 60);
                case WombatAdType.Web160x600:
                    return new Rect(0, 0, 160, 600);
                case WombatAdType.Win8SmallFlag180x240:
                    return new Rect(0, 0, 180, 240);
                case WombatAdType.Win8LargeFlag210x280:
                    return new Rect(0, 0, 210, 280);
                case WombatAdType.Web300x600:
                    return new Rect(0, 0, 300, 600);
                default:
                    return new Rect(0, 0, 250, 250);
            }
        }

        private void RequestNewAd()
        {
            // AdRecieved is handed over as the callback that receives the finished AdData.
            WombatLib.RequestAd(AdRecieved, WombatAdType);
        }

        private void CheckInit()
        {
            // Keys from later views are ignored once any view has initialized. A view without a key
            // waits for it: setting the key on an attached view starts the library.
            if (!DidInit && !string.IsNullOrEmpty(this.WombatAppKey))
            {
                DidInit = true;
                WombatLib.Initialize(this.WombatAppKey, null);
            }
        }

    }
}
