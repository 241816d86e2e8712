using Android.Graphics;
using Android.Views;

namespace WombatXamarin
{
    /// <summary>
    /// Hands touches within a lenient area around a promo's install button to the button.
    /// </summary>
    internal class CustomTouchDelegate : TouchDelegate
    {
        public CustomTouchDelegate(Rect bounds, View delegateView) : base(bounds, delegateView)
        {
        }
    }
}
