// Stand-in for Android's RelativeLayout: a view group whose layout parameters keep their rules.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : MarginLayoutParams
        {
            readonly List<LayoutRules> rules = new List<LayoutRules>();

            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public IList<LayoutRules> Rules
            {
                get { return rules; }
            }

            public void AddRule(LayoutRules verb)
            {
                rules.Add(verb);
            }
        }
    }
}
