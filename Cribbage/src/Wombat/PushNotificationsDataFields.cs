/*
 * Gathers in one place the key strings for the fields of a push notification payload, so code that
 * reads or writes those fields uses the same names.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System.Json;
using System.Security.Cryptography;
using Android.Net;
using Android.Provider;

namespace Wombat
{
    public class PushNotificationsDataFields
    {
        public const string Id = "lorvivioId";
        public const string Title = "lorvivioTitle";
        public const string Body = "lorvivioBody";
        public const string PromoId = "lorvivioPromoId";
        public const string PromoEnabled = "lorvivioPromoEnbl";
        public const string ClickAction = "lorvivioClickAction";
    }
}
