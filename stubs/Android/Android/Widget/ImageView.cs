// Stand-in for Android's ImageView: keeps the drawable it shows. Its image matrix places the
// drawable centred and scaled to fit the view (FIT_CENTER, Android's default).
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public Drawable Drawable { get; private set; }

        public void SetImageBitmap(Bitmap bm)
        {
            Drawable = bm == null ? null : new BitmapDrawable(bm);
        }

        public void SetImageResource(int resId)
        {
            Drawable = Context.Resources.GetDrawable(resId);
        }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }

        /// <summary>
        /// Stand-in: FitCenter is the only scale type, and the image matrix always fits the drawable so.
        /// </summary>
        public void SetScaleType(ScaleType scaleType)
        {
        }

        public Matrix ImageMatrix
        {
            get
            {
                var matrix = new Matrix();
                int dw = Drawable != null ? Drawable.IntrinsicWidth : -1;
                int dh = Drawable != null ? Drawable.IntrinsicHeight : -1;
                if (dw > 0 && dh > 0 && Width > 0 && Height > 0)
                {
                    float scale = System.Math.Min((float)Width / dw, (float)Height / dh);
                    matrix.SetScale(scale, scale);
                    matrix.PostTranslate((Width - dw * scale) / 2f, (Height - dh * scale) / 2f);
                }
                return matrix;
            }
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            public static readonly ScaleType FitCenter = new ScaleType();

            ScaleType()
            {
            }
        }
    }
}
