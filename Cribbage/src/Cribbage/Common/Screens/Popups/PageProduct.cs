using System;
using Cribbage.Common.Screens.Dialogs;
using Draronor.Core;

namespace Cribbage.Common.Screens.Popups
{
    /// <summary>
    /// Coins, once, for a visit to one of the game's pages, which opens through the platform. With a
    /// MessageDialog the player first reads the offer (message, a resource key) and confirms it.
    /// </summary>
    public class PageProduct : CribbageProduct
    {
        readonly string url;
        readonly string message;
        readonly Func<bool> visited;
        readonly Action markVisited;

        public PageProduct(string name, string icon, int amount, string url, string message, Func<bool> visited, Action markVisited)
            : base(name, icon, amount)
        {
            this.url = url;
            this.message = message;
            this.visited = visited;
            this.markVisited = markVisited;
        }

        public MessageDialog MessageDialog { get; set; }

        public override bool CanPurchase
        {
            get { return !visited(); }
        }

        public override void Purchase()
        {
            if (visited())
                return;
            if (MessageDialog == null)
            {
                Visit();
                return;
            }
            MessageDialog.Message = message;
            MessageDialog.Confirmed = Visit;
            MessageDialog.ChildFadeIn();
        }

        void Visit()
        {
            ExternalPage.Open(url);
            markVisited();
            Complete();
        }
    }
}
