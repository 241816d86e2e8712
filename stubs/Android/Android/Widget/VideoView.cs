// Stand-in for Android's VideoView: a view that plays a video; nothing is drawn or played.
using Android.Content;

namespace Android.Widget
{
    public class VideoView : Views.View
    {
        public VideoView(Context context)
            : base(context)
        {
        }
    }
}
