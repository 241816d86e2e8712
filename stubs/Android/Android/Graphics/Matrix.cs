// Stand-in for Android's Matrix: a scale followed by a translation, which is all an image view's
// fit needs.
namespace Android.Graphics
{
    public class Matrix : Java.Lang.Object
    {
        float scaleX = 1f;
        float scaleY = 1f;
        float translateX;
        float translateY;

        public void SetScale(float sx, float sy)
        {
            scaleX = sx;
            scaleY = sy;
            translateX = 0;
            translateY = 0;
        }

        public bool PostTranslate(float dx, float dy)
        {
            translateX += dx;
            translateY += dy;
            return true;
        }

        public bool MapRect(RectF rect)
        {
            rect.Left = rect.Left * scaleX + translateX;
            rect.Right = rect.Right * scaleX + translateX;
            rect.Top = rect.Top * scaleY + translateY;
            rect.Bottom = rect.Bottom * scaleY + translateY;
            return true;
        }
    }
}
