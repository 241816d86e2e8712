// Stand-in for Android's Activity: the host calls its life-cycle as Android would (see
// Instrumentation). Its content view is laid out to the screen and attached to the window at once;
// nothing is drawn. Work posted to the UI thread runs at once, one piece at a time.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : Context
    {
        static readonly object uiThread = new object();

        public Intent Intent { get; set; }

        public Window Window { get; } = new Window();

        public FragmentManager FragmentManager { get; } = new FragmentManager();

        /// <summary>
        /// Stand-in: the view last given to SetContentView.
        /// </summary>
        public View ContentView { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        internal void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        internal void PerformResume()
        {
            OnResume();
        }

        internal void PerformPause()
        {
            OnPause();
        }

        internal void PerformDestroy()
        {
            OnDestroy();
        }

        public virtual void Finish()
        {
        }

        public void RunOnUiThread(Action action)
        {
            lock (uiThread)
            {
                action();
            }
        }

        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            return Window.RequestFeature(featureId);
        }

        public void SetContentView(View view)
        {
            if (ContentView != null && ContentView.IsAttachedToWindow)
            {
                ContentView.DispatchDetachedFromWindow();
            }
            ContentView = view;
            var metrics = Resources.DisplayMetrics;
            view.Layout(0, 0, metrics.WidthPixels, metrics.HeightPixels);
            view.DispatchAttachedToWindow();
        }
    }
}
