using System;
using System.Collections.Generic;
using System.IO;
using Cyotek.Drawing.BitmapFont;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Draronor
{
    /// <summary>
    /// A bitmap font: an AngelCode .fnt description (text format) and its page textures. It measures,
    /// wraps and fits text into a rectangle, and draws it glyph by glyph.
    /// </summary>
    public class BMFont
    {
        const int MAX_CACHED_LAYOUTS = 512;

        readonly BitmapFont font;
        readonly Texture2D[] pages;
        readonly Dictionary<(string, int, int, bool), (float, List<string>)> layouts = new Dictionary<(string, int, int, bool), (float, List<string>)>();

        /// <summary>
        /// Reads the .fnt text from the stream; loadPage turns each page file name (relative to the
        /// .fnt) into its texture, and may be null when the font only measures.
        /// </summary>
        public BMFont(Stream fnt, Func<string, Texture2D> loadPage)
        {
            font = new BitmapFont();
            font.LoadText(fnt);
            pages = new Texture2D[font.Pages.Length];
            if (loadPage != null)
            {
                foreach (var page in font.Pages)
                {
                    pages[page.Id] = loadPage(page.FileName);
                }
            }
        }

        public int LineHeight
        {
            get { return font.LineHeight; }
        }

        public float MeasureWidth(string line)
        {
            float width = 0;
            char previous = '\0';
            foreach (var c in line)
            {
                if (font.Characters.TryGetValue(c, out var glyph))
                {
                    width += glyph.XAdvance + font.GetKerning(previous, c);
                }
                previous = c;
            }
            return width;
        }

        /// <summary>
        /// The scale (at most 1) at which the text fits the rectangle, and its lines. A multiline
        /// text is word-wrapped to the rectangle's width at that scale; otherwise only line breaks
        /// in the text start new lines.
        /// </summary>
        public float Fit(string text, Rectangle bounds, bool multiline, out List<string> lines)
        {
            var key = (text, bounds.Width, bounds.Height, multiline);
            if (layouts.TryGetValue(key, out var layout))
            {
                lines = layout.Item2;
                return layout.Item1;
            }

            var paragraphs = text.Replace("\r", "").Split('\n');
            float scale = Math.Min(1f, bounds.Height / (float)(LineHeight * (multiline ? 1 : paragraphs.Length)));
            lines = new List<string>(paragraphs);
            for (int i = 0; i < 200 && scale > 0; i++)
            {
                if (multiline)
                {
                    lines = Wrap(paragraphs, bounds.Width / scale);
                }
                float widest = 0;
                foreach (var line in lines)
                {
                    widest = Math.Max(widest, MeasureWidth(line));
                }
                if (widest * scale <= bounds.Width && lines.Count * LineHeight * scale <= bounds.Height)
                {
                    break;
                }
                scale = widest * scale > bounds.Width && !multiline ? bounds.Width / widest : scale * 0.95f;
            }

            if (layouts.Count >= MAX_CACHED_LAYOUTS)
            {
                layouts.Clear();
            }
            layouts[key] = (scale, lines);
            return scale;
        }

        List<string> Wrap(string[] paragraphs, float width)
        {
            var lines = new List<string>();
            foreach (var paragraph in paragraphs)
            {
                var line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    var candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && MeasureWidth(candidate) > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                    {
                        line = candidate;
                    }
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// Draws one line with its top-left corner at position.
        /// </summary>
        public void DrawLine(SpriteBatch batch, string line, Vector2 position, Color color, float scale)
        {
            float x = 0;
            char previous = '\0';
            foreach (var c in line)
            {
                if (font.Characters.TryGetValue(c, out var glyph))
                {
                    x += font.GetKerning(previous, c);
                    var page = pages[glyph.TexturePage];
                    if (page != null && glyph.Width > 0)
                    {
                        batch.Draw(page, position + new Vector2(x + glyph.XOffset, glyph.YOffset) * scale,
                            new Rectangle(glyph.X, glyph.Y, glyph.Width, glyph.Height), color, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                    }
                    x += glyph.XAdvance;
                }
                previous = c;
            }
        }
    }
}
