/*
 * Each event method builds a category, action and label message and passes it to
 * DraronorEventLogger.LogAsync under one tag, never sending it to the server. Callers reach the
 * events through the shared Instance and its per-category objects, such as
 * Instance.Screen.OnScreenVisibilityChanged. Logging runs on a background task, so callers never
 * wait for it.
 */
namespace Draronor
{
    /// <summary>
    /// The game's analytics events, by category; each event goes to the event log.
    /// </summary>
    public class DraronorAnalytics
    {
        const string TAG = "Analytics";

        public static DraronorAnalytics Instance { get; } = new DraronorAnalytics();

        public DialogEvents Dialog { get; } = new DialogEvents();
        public ScreenEvents Screen { get; } = new ScreenEvents();
        public InterstitialAdEvents InterstitialAd { get; } = new InterstitialAdEvents();
        public IAPEvents IAP { get; } = new IAPEvents();
        public PopupEvents Popups { get; } = new PopupEvents();

        static void Log(string category, string action, string label)
        {
            // Log("Dialog", "Shown", "Settings") writes "Dialog: Shown Settings" under the tag
            // "Analytics"; false keeps it local.
            DraronorEventLogger.LogAsync(TAG, category + ": " + action + " " + label, false);
        }

        public class DialogEvents
        {
            public void OnDialogVisibilityChanged(DraronorGameComponent dialog, string name)
            {
                // Visible is read at call time, so call this after the visibility has changed.
                Log("Dialog", dialog.Visible ? "Shown" : "Hidden", name);
            }
        }

        public class ScreenEvents
        {
            public void OnScreenVisibilityChanged(DraronorGameComponent screen, string name)
            {
                Log("Screen", screen.Visible ? "Shown" : "Hidden", name);
            }
        }

        public class InterstitialAdEvents
        {
            public void OnInterstitialEvent(string adName, string eventName)
            {
                Log("InterstitialAd", eventName, adName);
            }
        }

        public class IAPEvents
        {
            public void OnIAPConsumed(string productName)
            {
                Log("IAP", "Consumed", productName);
            }
        }

        public class PopupEvents
        {
            public void Click(string marketId, string popupId)
            {
                // Both ids go into the one label, separated by a space.
                Log("Popups", "Click", marketId + " " + popupId);
            }

            public void Impressions(string marketId, string popupId)
            {
                Log("Popups", "Impression", marketId + " " + popupId);
            }
        }
    }
}
