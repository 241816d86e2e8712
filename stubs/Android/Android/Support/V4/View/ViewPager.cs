// Stand-in for the support library's ViewPager: shows one page of its adapter at a time, made when
// the pager is laid out or turned to another page; nothing scrolls.
using System;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.View
{
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        Java.Lang.Object currentPage;
        int currentPagePosition = -1;

        public ViewPager(Context context) : base(context)
        {
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                RemoveCurrentPage();
                adapter = value;
                CurrentItem = 0;
                if (Width > 0 || Height > 0)
                {
                    ShowCurrentPage();
                }
            }
        }

        public int CurrentItem { get; private set; }

        /// <summary>
        /// smoothScroll is ignored here and the page changes at once; Android's ViewPager animates
        /// the move when it is true.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count == 0)
            {
                return;
            }
            item = Math.Max(0, Math.Min(item, adapter.Count - 1));
            bool changed = item != CurrentItem;
            CurrentItem = item;
            ShowCurrentPage();
            if (changed)
            {
                PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
            }
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            ShowCurrentPage();
            base.OnLayout(changed, left, top, right, bottom);
        }

        void ShowCurrentPage()
        {
            if (adapter == null || adapter.Count == 0 || currentPagePosition == CurrentItem)
            {
                return;
            }
            RemoveCurrentPage();
            currentPagePosition = CurrentItem;
            // Only the current page is instantiated here; Android's ViewPager also keeps its
            // neighbours instantiated.
            currentPage = adapter.InstantiateItem(this, CurrentItem);
        }

        void RemoveCurrentPage()
        {
            if (currentPagePosition >= 0)
            {
                adapter.DestroyItem(this, currentPagePosition, currentPage);
            }
            currentPage = null;
            currentPagePosition = -1;
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; private set; }
        }
    }
}
