// Stand-in for Android's View: a plain object that keeps its state (bounds, layout parameters,
// visibility, background, listeners); nothing is drawn. Touches and clicks are handed to it by the
// host or a test.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public TouchDelegate TouchDelegate { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public Drawable Background { get; private set; }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Width
        {
            get { return Right - Left; }
        }

        public int Height
        {
            get { return Bottom - Top; }
        }

        public bool IsAttachedToWindow { get; private set; }

        public event EventHandler Click;

        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public void SetBackgroundResource(int resid)
        {
            // Always clears the background in this stub, whereas Android loads the drawable that
            // the resource id names.
            Background = null;
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color.ToArgb());
        }

        public void SetBackgroundDrawable(Drawable background)
        {
            Background = background;
        }

        public bool PerformClick()
        {
            EventHandler click = Click;
            click?.Invoke(this, EventArgs.Empty);
            return click != null;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (TouchDelegate != null && TouchDelegate.OnTouchEvent(e))
            {
                return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (Click == null)
            {
                return false;
            }
            if (e.Action == MotionEventActions.Up)
            {
                PerformClick();
            }
            return true;
        }

        protected virtual void OnAttachedToWindow()
        {
        }

        protected virtual void OnDetachedFromWindow()
        {
        }

        protected virtual void OnWindowVisibilityChanged(ViewStates visibility)
        {
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        /// <summary>
        /// In this stub OnLayout and LayoutChange run on every call, even when the bounds are
        /// unchanged. Android skips both when the bounds have not changed and no layout was
        /// requested.
        /// </summary>
        public void Layout(int l, int t, int r, int b)
        {
            int oldLeft = Left, oldTop = Top, oldRight = Right, oldBottom = Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            bool changed = l != oldLeft || t != oldTop || r != oldRight || b != oldBottom;
            OnLayout(changed, l, t, r, b);
            LayoutChange?.Invoke(this, new LayoutChangeEventArgs(l, t, r, b, oldLeft, oldTop, oldRight, oldBottom));
        }

        internal virtual void DispatchAttachedToWindow()
        {
            IsAttachedToWindow = true;
            OnAttachedToWindow();
            OnWindowVisibilityChanged(ViewStates.Visible);
        }

        internal virtual void DispatchDetachedFromWindow()
        {
            OnDetachedFromWindow();
            IsAttachedToWindow = false;
        }

        /// <summary>
        /// Stand-in: the window's visibility changes only when the host (or a test) says so.
        /// </summary>
        public virtual void DispatchWindowVisibilityChanged(ViewStates visibility)
        {
            OnWindowVisibilityChanged(visibility);
        }

        public class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
                OldLeft = oldLeft;
                OldTop = oldTop;
                OldRight = oldRight;
                OldBottom = oldBottom;
            }

            public int Left { get; private set; }
            public int Top { get; private set; }
            public int Right { get; private set; }
            public int Bottom { get; private set; }
            public int OldLeft { get; private set; }
            public int OldTop { get; private set; }
            public int OldRight { get; private set; }
            public int OldBottom { get; private set; }
        }
    }
}
