using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Draronor
{
    /// <summary>
    /// A SpriteBatch that keeps its drawing context (the virtual-to-pixel transform and clipping):
    /// contexts can be saved, restored and translated, a parameterless Begin re-applies the current
    /// one, and text is drawn with BMFonts fitted into rectangles.
    /// </summary>
    public class DraronorSpriteBatch : SpriteBatch
    {
        struct Context
        {
            public Matrix Transform;
            public Rectangle? Clip;
        }

        static readonly RasterizerState clipping = new RasterizerState { CullMode = CullMode.None, ScissorTestEnable = true };

        Context current = new Context { Transform = Matrix.Identity };
        readonly Stack<Context> saved = new Stack<Context>();
        bool begun;

        public DraronorSpriteBatch(GraphicsDevice graphicsDevice)
            : base(graphicsDevice)
        {
        }

        public Matrix Transform
        {
            get { return current.Transform; }
        }

        internal bool IsBegun
        {
            get { return begun; }
        }

        /// <summary>
        /// Begins with the given transform as the current context, without clipping.
        /// </summary>
        public void Begin(Matrix transform)
        {
            saved.Clear();
            current = new Context { Transform = transform };
            Begin();
        }

        /// <summary>
        /// Begins with the current context (transform and clipping).
        /// </summary>
        public void Begin()
        {
            if (current.Clip.HasValue)
            {
                GraphicsDevice.ScissorRectangle = current.Clip.Value;
            }
            Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, null,
                current.Clip.HasValue ? clipping : RasterizerState.CullCounterClockwise, null, current.Transform);
            begun = true;
        }

        public new void End()
        {
            base.End();
            begun = false;
        }

        public void SaveContext()
        {
            saved.Push(current);
        }

        public void RestoreContext()
        {
            if (saved.Count > 0)
            {
                current = saved.Pop();
            }
            Restart();
        }

        /// <summary>
        /// Moves the drawing by an offset in virtual units.
        /// </summary>
        public void TranslateContext(Vector2 offsetVirtual)
        {
            current.Transform = Matrix.CreateTranslation(offsetVirtual.X, offsetVirtual.Y, 0) * current.Transform;
            Restart();
        }

        /// <summary>
        /// Draws only inside a rectangle given in virtual units, until StopClipping.
        /// </summary>
        public void StartClipping(Rectangle virtualRect)
        {
            var topLeft = Vector2.Transform(new Vector2(virtualRect.Left, virtualRect.Top), current.Transform);
            var bottomRight = Vector2.Transform(new Vector2(virtualRect.Right, virtualRect.Bottom), current.Transform);
            var pixels = new Rectangle((int)topLeft.X, (int)topLeft.Y, (int)Math.Ceiling(bottomRight.X - topLeft.X), (int)Math.Ceiling(bottomRight.Y - topLeft.Y));
            current.Clip = Rectangle.Intersect(pixels, GraphicsDevice.Viewport.Bounds);
            Restart();
        }

        public void StopClipping()
        {
            current.Clip = null;
            Restart();
        }

        void Restart()
        {
            if (begun)
            {
                End();
            }
            Begin();
        }

        /// <summary>
        /// Draws the texture centred on pos; a null texture draws nothing.
        /// </summary>
        public void DrawAssetCentered(Texture2D texture, Vector2 pos, Color color, float scale = 1f, float rotation = 0f)
        {
            if (texture == null)
                return;
            Draw(texture, pos, null, color, rotation, new Vector2(texture.Width, texture.Height) / 2f, scale, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Fills the whole visible area of the mode, padding included.
        /// </summary>
        public void DrawWholeGameScreenRectangle(DraronorGame game, DrawMode mode, Color color)
        {
            game.Util.DrawRectangle(this, new Rectangle((int)Math.Floor(-mode.PaddingWidth), (int)Math.Floor(-mode.PaddingHeight),
                (int)Math.Ceiling(mode.Width + 2 * mode.PaddingWidth) + 1, (int)Math.Ceiling(mode.Height + 2 * mode.PaddingHeight) + 1), color);
        }

        /// <summary>
        /// Draws the text inside bounds, scaled down to fit, word-wrapped when multiline. Only the
        /// first font is used.
        /// </summary>
        public void DrawWrappedString(string text, Rectangle bounds, FontMode fontMode, VerticalAlign verticalAlign, Color color,
            bool multiline, params BMFont[] fonts)
        {
            DrawWrappedString(fonts[0], new WrappedTextCall(text, bounds, fontMode, verticalAlign, color, multiline));
        }

        public void DrawWrappedString(string text, Rectangle bounds, string fontAssetName, bool multiline, FontMode fontMode, Color color)
        {
            DrawWrappedString(AssetHelper.GetBMFont(fontAssetName), new WrappedTextCall(text, bounds, fontMode, VerticalAlign.Center, color, multiline));
        }

        /// <summary>
        /// Draws every call at one common scale: the smallest at which each fits its rectangle.
        /// </summary>
        public void DrawWrappedString(BMFont font, params WrappedTextCall[] calls)
        {
            float scale = float.MaxValue;
            var layouts = new List<string>[calls.Length];
            for (int i = 0; i < calls.Length; i++)
            {
                var callFont = calls[i].Font ?? font;
                if (callFont == null || string.IsNullOrEmpty(calls[i].Text))
                    continue;
                scale = Math.Min(scale, callFont.Fit(calls[i].Text, calls[i].Bounds, calls[i].Multiline, out layouts[i]));
            }

            for (int i = 0; i < calls.Length; i++)
            {
                if (layouts[i] == null)
                    continue;
                var call = calls[i];
                var callFont = call.Font ?? font;
                // Lines that fit at the call's own scale also fit at the smaller shared one.
                var lines = layouts[i];
                float lineHeight = callFont.LineHeight * scale;
                float top = call.Bounds.Top;
                if (call.VerticalAlign == VerticalAlign.Center)
                    top += (call.Bounds.Height - lines.Count * lineHeight) / 2f;
                else if (call.VerticalAlign == VerticalAlign.Bottom)
                    top += call.Bounds.Height - lines.Count * lineHeight;

                foreach (var line in lines)
                {
                    float width = callFont.MeasureWidth(line) * scale;
                    float left = call.Bounds.Left;
                    if (call.FontMode == FontMode.Center)
                        left += (call.Bounds.Width - width) / 2f;
                    else if (call.FontMode == FontMode.RightJustify)
                        left += call.Bounds.Width - width;
                    callFont.DrawLine(this, line, new Vector2(left, top), call.Color, scale);
                    top += lineHeight;
                }
            }
        }
    }
}
