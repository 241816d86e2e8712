using System;
using System.IO;

namespace Draronor
{
    public partial class PlatformHelper
    {
        /// <summary>
        /// The rules page, shipped in Content.
        /// </summary>
        public const string INSTRUCTIONS_PAGE = "instructions.html";

        WebView instructionsView;

        /// <summary>
        /// Shows the rules page over the game, inset from the window's edges by the given pixels,
        /// with the version line at its end.
        /// </summary>
        public void ShowInstructions(float left, int top, int right, int bottom)
        {
            var game = DraronorGame.Instance;
            if (instructionsView == null)
            {
                instructionsView = new WebView(game);
                instructionsView.LoadData(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, game.Content.RootDirectory, INSTRUCTIONS_PAGE)));
            }
            instructionsView.Left = (int)left;
            instructionsView.Top = top;
            instructionsView.Right = right;
            instructionsView.Bottom = bottom;
            instructionsView.EvaluateJavascript(JavascriptUtils.GetJavascriptHtmlVersionInjectorCode());
            instructionsView.Visible = true;
        }

        public void HideInstructions()
        {
            if (instructionsView != null)
                instructionsView.Visible = false;
        }
    }
}
