// Desktop stand-in for the platform's text prompt (on Android a native alert dialog with text fields).
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Draronor
{
    /// <summary>
    /// A plain prompt drawn over the game window: a title, one text field per AddPlainInput, OK and
    /// cancel. It takes the window's typed text (Tab moves to the next field, Backspace deletes),
    /// Enter accepts and Escape cancels. While it shows, the game's screens get no touches.
    /// </summary>
    public class InputDialog : DrawableGameComponent
    {
        const string FONT = "fonts/fradm40white";
        const int FIELD_HEIGHT = 110;

        readonly DraronorGame game;
        /// <summary>
        /// The prompt keeps its own 960x960 virtual square, so every layout number below is in that
        /// square whatever the game's own mode is. The padding centers the square in the window.
        /// </summary>
        readonly DrawMode drawMode = new DrawMode(960, 960);
        /// <summary>
        /// Labels and values are parallel lists that share an index per field. AddPlainInput is the
        /// only place that grows them, and it keeps them the same length.
        /// </summary>
        readonly List<string> labels = new List<string>();
        readonly List<string> values = new List<string>();
        /// <summary>
        /// Index into values of the field that receives typed text. Show resets it to 0.
        /// </summary>
        int focused;
        /// <summary>
        /// Holds the button state between frames, so a press is seen once. It also keeps its
        /// position, which is checked again on release.
        /// </summary>
        bool pressed;
        Vector2 pressPosition;

        public string Title;
        public string PositiveButtonLabel;
        public string NegativeButtonLabel;

        public event EventHandler OnAccepted;
        public event EventHandler OnRejected;

        public InputDialog(DraronorGame game)
            : base(game)
        {
            this.game = game;
            Visible = false;
            // The highest draw order puts the prompt over every other component.
            DrawOrder = int.MaxValue;
            game.Components.Add(this);
            // The handler stays attached for the window's life. Type drops characters while the
            // prompt is hidden.
            game.Window.TextInput += (sender, args) => Type(args.Character);
        }

        public void AddPlainInput(string label)
        {
            labels.Add(label);
            values.Add("");
        }

        public string GetInputValue(int index)
        {
            return values[index];
        }

        public void SetInputValue(int index, string value)
        {
            // A null is stored as an empty string, so Type can append to it and Draw can add the
            // caret.
            values[index] = value ?? "";
        }

        public void Show()
        {
            // Values are not cleared, so text from an earlier Show is still there.
            focused = 0;
            pressed = false;
            Visible = true;
        }

        public void Hide()
        {
            Visible = false;
        }

        /// <summary>
        /// A character typed while the prompt shows: Backspace deletes, Tab moves to the next field,
        /// other control characters are left out.
        /// </summary>
        internal void Type(char character)
        {
            // The empty check keeps the Tab modulo from dividing by zero and keeps the indexing in
            // range.
            if (!Visible || values.Count == 0)
                return;
            if (character == '\b')
            {
                var value = values[focused];
                values[focused] = value.Length > 0 ? value.Substring(0, value.Length - 1) : value;
            }
            else if (character == '\t')
            {
                // Focus wraps around: with two fields, Tab from field 1 goes to field 0.
                focused = (focused + 1) % values.Count;
            }
            else if (!char.IsControl(character))
            {
                values[focused] += character;
            }
        }

        internal void Accept()
        {
            // Only the event is raised. The prompt stays visible unless a handler calls Hide.
            OnAccepted?.Invoke(this, EventArgs.Empty);
        }

        internal void Reject()
        {
            OnRejected?.Invoke(this, EventArgs.Empty);
        }

        Rectangle Panel
        {
            get
            {
                // The panel grows by one field height per field and stays centered on y 480. With
                // two fields the height is 470, so the panel spans y 245 to 715.
                int height = 250 + FIELD_HEIGHT * labels.Count;
                return new Rectangle(130, 480 - height / 2, 700, height);
            }
        }

        Rectangle ButtonRect(bool positive)
        {
            var panel = Panel;
            // OK sits on the right and cancel on the left. Each button's top is 100 above the
            // panel's bottom, so 615 in the two-field example.
            return new Rectangle(positive ? 510 : 190, panel.Bottom - 100, 260, 70);
        }

        Rectangle FieldRect(int index)
        {
            // Field i starts 140 plus 110 times i below the panel's top. With panel top 245, field
            // 1 starts at 495, which leaves room for its label above it.
            return new Rectangle(170, Panel.Top + 140 + FIELD_HEIGHT * index, 620, 56);
        }

        public override void Update(GameTime gameTime)
        {
            if (!Visible)
                return;
            // The keys are checked first, and each one returns, so one frame cannot both handle a
            // key and a click.
            if (game.IsKeyPressed(Keys.Enter))
            {
                Accept();
                return;
            }
            if (game.IsKeyPressed(Keys.Escape))
            {
                Reject();
                return;
            }

            // A click is a press and a release on the same button.
            drawMode.Update(game.ScreenWidth, game.ScreenHeight);
            var mouse = Mouse.GetState();
            // The button state comes from Mouse.GetState, but the position comes from
            // game.MousePosition, mapped into the virtual square.
            var position = drawMode.ToVirtual(game.MousePosition);
            if (mouse.LeftButton == ButtonState.Pressed && !pressed)
            {
                pressed = true;
                pressPosition = position;
                for (int i = 0; i < values.Count; i++)
                {
                    // Focus moves on the press, not on the release.
                    if (FieldRect(i).Contains(position))
                        focused = i;
                }
            }
            else if (mouse.LeftButton == ButtonState.Released && pressed)
            {
                pressed = false;
                foreach (var positive in new[] { true, false })
                {
                    var rect = ButtonRect(positive);
                    // A button fires only if both the press and the release fall inside it, so
                    // dragging off a button cancels the click.
                    if (rect.Contains(position) && rect.Contains(pressPosition))
                    {
                        if (positive)
                            Accept();
                        else
                            Reject();
                        return;
                    }
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            var batch = game.Batch;
            var font = AssetHelper.GetBMFont(FONT);
            // The transform is recomputed on each draw, so a resized window is laid out at once.
            drawMode.Update(game.ScreenWidth, game.ScreenHeight);
            batch.Begin(drawMode.Transform);
            batch.DrawWholeGameScreenRectangle(game, drawMode, Color.Black * 0.6f);
            var panel = Panel;
            game.Util.DrawRectangle(batch, panel, new Color(46, 23, 18));
            batch.DrawWrappedString(Title ?? "", new Rectangle(panel.Left + 40, panel.Top + 20, panel.Width - 80, 70),
                FontMode.Center, VerticalAlign.Center, Color.White, false, font);
            for (int i = 0; i < labels.Count; i++)
            {
                var field = FieldRect(i);
                batch.DrawWrappedString(labels[i] ?? "", new Rectangle(field.Left, field.Top - 44, field.Width, 40),
                    FontMode.LeftJustify, VerticalAlign.Center, new Color(238, 219, 213), false, font);
                game.Util.DrawRectangle(batch, field, Color.White);
                // The caret shows during the first 500 ms of each second, which makes it blink
                // once a second.
                var text = values[i] + (i == focused && gameTime.TotalGameTime.Milliseconds < 500 ? "|" : "");
                batch.DrawWrappedString(text, new Rectangle(field.Left + 10, field.Top + 4, field.Width - 20, field.Height - 8),
                    FontMode.LeftJustify, VerticalAlign.Center, Color.Black, false, font);
            }
            foreach (var positive in new[] { true, false })
            {
                var rect = ButtonRect(positive);
                game.Util.DrawRectangle(batch, rect, positive ? new Color(93, 160, 60) : new Color(120, 110, 105));
                batch.DrawWrappedString((positive ? PositiveButtonLabel : NegativeButtonLabel) ?? "", rect,
                    FontMode.Center, VerticalAlign.Center, Color.White, false, font);
            }
            batch.End();
        }
    }
}
