// Stand-in for Android's ViewGroup: a view that keeps its children. A child is laid out at its
// margins with the size its layout parameters give, or the parent's size where they say
// MatchParent or WrapContent; it is attached while its parent is.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public void AddView(View child)
        {
            AddView(child, child.LayoutParameters ?? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent));
        }

        public void AddView(View child, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            children.Add(child);
            // The child is laid out at once here; Android's ViewGroup requests a new layout pass
            // instead.
            if (Width > 0 || Height > 0)
            {
                LayoutChild(child);
            }
            if (IsAttachedToWindow)
            {
                child.DispatchAttachedToWindow();
            }
        }

        public void RemoveView(View child)
        {
            if (children.Remove(child))
            {
                Detach(child);
            }
        }

        public void RemoveAllViews()
        {
            var removed = children.ToArray();
            children.Clear();
            foreach (View child in removed)
            {
                Detach(child);
            }
        }

        void Detach(View child)
        {
            if (child.IsAttachedToWindow)
            {
                child.DispatchDetachedFromWindow();
            }
        }

        /// <summary>
        /// Android's ViewGroup leaves OnLayout abstract; this stub places every child itself.
        /// </summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            foreach (View child in children.ToArray())
            {
                LayoutChild(child);
            }
        }

        void LayoutChild(View child)
        {
            LayoutParams lp = child.LayoutParameters;
            // MatchParent and WrapContent both take the parent's size here; Android measures a
            // WrapContent child to fit its content.
            int width = lp != null && lp.Width >= 0 ? lp.Width : Width;
            int height = lp != null && lp.Height >= 0 ? lp.Height : Height;
            var margins = lp as MarginLayoutParams;
            int x = margins != null ? margins.LeftMargin : 0;
            int y = margins != null ? margins.TopMargin : 0;
            child.Layout(x, y, x + width, y + height);
        }

        internal override void DispatchAttachedToWindow()
        {
            base.DispatchAttachedToWindow();
            foreach (View child in children.ToArray())
            {
                child.DispatchAttachedToWindow();
            }
        }

        internal override void DispatchDetachedFromWindow()
        {
            foreach (View child in children.ToArray())
            {
                child.DispatchDetachedFromWindow();
            }
            base.DispatchDetachedFromWindow();
        }

        public override void DispatchWindowVisibilityChanged(ViewStates visibility)
        {
            base.DispatchWindowVisibilityChanged(visibility);
            foreach (View child in children.ToArray())
            {
                child.DispatchWindowVisibilityChanged(visibility);
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }

            public int TopMargin { get; set; }

            /// <summary>
            /// Right and bottom margins are dropped here; Android keeps all four.
            /// </summary>
            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
            }
        }
    }
}
