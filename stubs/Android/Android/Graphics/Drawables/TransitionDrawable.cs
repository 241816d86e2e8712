// Stand-in for Android's TransitionDrawable: two layers that cross-fade from the first to the
// second; it keeps its layers (nothing is drawn, so nothing fades).
namespace Android.Graphics.Drawables
{
    public class TransitionDrawable : Drawable
    {
        readonly Drawable[] layers;

        public TransitionDrawable(Drawable[] layers)
        {
            this.layers = layers;
        }

        public int NumberOfLayers
        {
            get { return layers.Length; }
        }

        public Drawable GetDrawable(int index)
        {
            return layers[index];
        }

        public void StartTransition(int durationMillis)
        {
        }

        public override int IntrinsicWidth
        {
            get { return layers.Length > 0 ? layers[0].IntrinsicWidth : -1; }
        }

        public override int IntrinsicHeight
        {
            get { return layers.Length > 0 ? layers[0].IntrinsicHeight : -1; }
        }
    }
}
