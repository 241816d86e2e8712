// Stand-in for Android's StateListDrawable: one drawable per set of view states, first match wins.
using System.Collections.Generic;

namespace Android.Graphics.Drawables
{
    public class StateListDrawable : Drawable
    {
        readonly List<int[]> stateSets = new List<int[]>();
        readonly List<Drawable> drawables = new List<Drawable>();

        public void AddState(int[] stateSet, Drawable drawable)
        {
            stateSets.Add(stateSet);
            drawables.Add(drawable);
        }

        public int[] GetStateSet(int index)
        {
            return stateSets[index];
        }

        public Drawable GetStateDrawable(int index)
        {
            return drawables[index];
        }
    }
}
