/*
 * Carries the outcome of one ad request back to whoever asked for it. The requestor constructor
 * starts the response as Unknown, and the caller fills in the URLs and type before Finish hands
 * the object to the requestor callback. FinishAndFallback instead marks it Fallback, with an error
 * message, before making the callback.
 */
using System;
using Android.Graphics;

namespace WombatXamarin
{
    internal class AdData
    {
        internal string ClickUrl;
        internal string ImageUrl;
        internal ResponseType ResponseType;
        internal string MarketId;
        internal string ErrorMessage;
        internal Action<AdData> Requestor;

        internal AdData(string error)
        {
            this.ErrorMessage = error;
            this.ResponseType = ResponseType.Fallback;
        }

        internal AdData(Action<AdData> requestor)
        {
            this.Requestor = requestor;
            this.ResponseType = ResponseType.Unknown;
        }

        internal void Finish()
        {
            this.Requestor(this);
        }

        internal void FinishAndFallback()
        {
            FinishAndFallback("Could not retrieve ad");
        }

        internal void FinishAndFallback(string error)
        {
            this.ErrorMessage = error;
            this.ResponseType = ResponseType.Fallback;
            this.Requestor(this);
        }
    }
}
