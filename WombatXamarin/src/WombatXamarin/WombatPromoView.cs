/*
 * A tile that shows the top promo's grid image, or a bundled default, and opens the promo gallery
 * on touch. Its child image is built on attach and removed on detach, and it listens to
 * WombatPromoLib.PromosUpdated only while attached. If no top promo was known at attach, the first
 * update supplies both the image and the promo the gallery opens on.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System;
using Wombat;

namespace WombatXamarin
{
    public sealed class WombatPromoView : RelativeLayout
    {
        Activity parentActivity;

        ImageView gridImageView;

        /// <summary>
        /// Set on attach or by the first update. Once it is non-null, later updates are ignored.
        /// </summary>
        PromoResult topPromo;

        PromoResult currentPromo;

        public WombatPromoView(Activity parentActivity) : base(parentActivity)
        {
            this.parentActivity = parentActivity;
        }
        
        /// <summary>
        /// Acts only while no top promo is known; later updates leave the tile unchanged. The file
        /// is decoded asynchronously before the image is set.
        /// </summary>
        async void WombatPromoLib_PromosUpdated(PromoResult promo)
        {
            if (topPromo == null)
            {
                // Update bitmap
                topPromo = promo;

                currentPromo = promo;

                Bitmap grid = await BitmapFactory.DecodeFileAsync(WombatPromoLib.GetPromoImageFile(promo.gridButton).Path);

                // Update on main thread
                ((Activity)Context).RunOnUiThread(() => gridImageView.SetImageBitmap(grid));
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Built on the first attach, and again on a reattach, since detach removed every
            // child and stopped listening for promo updates.
            if (gridImageView == null || ChildCount == 0)
            {
                gridImageView = new ImageView(parentActivity);
                topPromo = WombatPromoLib.GetTopPromoResult();
                currentPromo = topPromo;
                

                // Create default bitmap
                if (topPromo != null)
                {
                    // Decode
                    var bitmap = BitmapFactory.DecodeFile(WombatPromoLib.GetPromoImageFile(topPromo.gridButton).Path);
                    gridImageView.SetImageBitmap(bitmap);
                }
                else
                {
                    // Use bundled image
                    gridImageView.SetImageResource(Resource.Drawable.defaultgrid);
                }

                var relativeLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                AddView(gridImageView, relativeLayoutParams);

                WombatPromoLib.PromosUpdated += WombatPromoLib_PromosUpdated;
            }
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            // Detaching empties the view, which OnAttachedToWindow detects through ChildCount to
            // rebuild.
            RemoveAllViews();

            WombatPromoLib.PromosUpdated -= WombatPromoLib_PromosUpdated;
        }

        /// <summary>
        /// Starts the gallery for touch events reaching this view, passing currentPromo's id when
        /// it is known so the gallery opens on that page. Without an id the gallery starts at its
        /// first page. NewTask is needed because the start comes from the application context.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            Intent intent = new Intent(Application.Context, typeof(WombatPromoActivity));
            intent.AddFlags(ActivityFlags.NewTask);

            if (currentPromo != null)
            {
                intent.PutExtra(WombatPromoActivity.EXTRA_PROMO_ID, currentPromo.id);
            }

            Application.Context.ApplicationContext.StartActivity(intent);

            return base.OnTouchEvent(e);
        }
    }
}
