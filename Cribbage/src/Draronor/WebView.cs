// Desktop stand-in for the platform's web view: it shows a page's text, not the page as a browser would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;

namespace Draronor
{
    /// <summary>
    /// A view laid over the game window, inset by margins in window pixels. It keeps the page as
    /// text (tags stripped, one line per block) plus the elements its scripts append to the body,
    /// and draws that text on a white page with the game's font, scaled to fit.
    /// </summary>
    public class WebView : DrawableGameComponent
    {
        const string FONT = "fonts/fradm40white";
        const int PADDING = 20;
        static readonly RegexOptions IGNORE_CASE = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        readonly DraronorGame game;
        readonly List<KeyValuePair<string, string>> appended = new List<KeyValuePair<string, string>>();
        string pageText = "";

        public int Left, Top, Right, Bottom;

        public WebView(DraronorGame game)
            : base(game)
        {
            this.game = game;
            Visible = false;
            DrawOrder = int.MaxValue - 1;
            game.Components.Add(this);
        }

        /// <summary>
        /// The page's text and then the text of the appended elements, one block a line.
        /// </summary>
        public string Text
        {
            get { return string.Join("\n", new[] { pageText }.Concat(appended.Select(e => e.Value)).Where(t => t.Length > 0)); }
        }

        public void LoadData(string html)
        {
            pageText = ToText(html);
            appended.Clear();
        }

        /// <summary>
        /// Runs what the app's scripts do to the page: remove the element of an id, and append a
        /// new element with its inner HTML and id to the body.
        /// </summary>
        public void EvaluateJavascript(string script)
        {
            var removed = Regex.Match(script, @"getElementById\('([^']*)'\)[^}]*removeChild");
            if (removed.Success)
                appended.RemoveAll(e => e.Key == removed.Groups[1].Value);
            var inner = Regex.Match(script, "innerHTML = \"(.*?)\"; ");
            var id = Regex.Match(script, @"\.id\s*=\s*'([^']*)'");
            if (script.Contains("appendChild") && inner.Success)
                appended.Add(new KeyValuePair<string, string>(id.Success ? id.Groups[1].Value : "", ToText(inner.Groups[1].Value)));
        }

        static string ToText(string html)
        {
            var text = Regex.Replace(html, @"<(head|script|style)\b.*?</\1\s*>", "", IGNORE_CASE);
            text = Regex.Replace(text, @"<li\b[^>]*>", "\n- ", IGNORE_CASE);
            text = Regex.Replace(text, @"<(br|/?p|/?h\d|/?div|/?ul|/?ol|/li|/?tr)\b[^>]*>", "\n", IGNORE_CASE);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            return string.Join("\n", text.Split('\n').Select(line => Regex.Replace(line, @"\s+", " ").Trim()).Where(line => line.Length > 0));
        }

        public override void Draw(GameTime gameTime)
        {
            var batch = game.Batch;
            var page = new Rectangle(Left, Top, game.ScreenWidth - Left - Right, game.ScreenHeight - Top - Bottom);
            batch.Begin(Matrix.Identity);
            game.Util.DrawRectangle(batch, page, Color.White);
            page.Inflate(-PADDING, -PADDING);
            batch.DrawWrappedString(Text, page, FontMode.LeftJustify, VerticalAlign.Top, Color.Black, true, AssetHelper.GetBMFont(FONT));
            batch.End();
        }
    }
}
