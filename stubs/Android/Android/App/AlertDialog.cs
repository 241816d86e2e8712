// Stand-in for Android's AlertDialog: showing it writes its title to the log; nothing appears and no
// button is pressed.
using System;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public class AlertDialog : Java.Lang.Object
    {
        public string Title { get; private set; }

        public void Show()
        {
            Android.Util.Log.Info("AlertDialog", Title);
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context)
            {
            }

            public Builder SetCancelable(bool cancelable)
            {
                return this;
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            /// <summary>
            /// The handler is dropped in this stub, so it never runs; Android calls it when the
            /// button is pressed.
            /// </summary>
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return this;
            }

            public Builder SetView(View view)
            {
                return this;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}
