// Stand-in for Android's AlertDialog: a dialog that keeps its title, view and button; showing it
// writes its title to the log.
using System;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public class AlertDialog : Java.Lang.Object
    {
        public string Title { get; private set; }

        public bool Cancelable { get; private set; } = true;

        public View View { get; private set; }

        public string PositiveButtonText { get; private set; }

        EventHandler<DialogClickEventArgs> positiveHandler;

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
                dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.PositiveButtonText = text;
                dialog.positiveHandler = handler;
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.View = view;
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
