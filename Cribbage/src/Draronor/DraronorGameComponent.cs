/*
 * Runs one screen or dialog. Each frame, Update picks the draw mode for the current orientation
 * and maps touch and mouse positions into its virtual space. A press followed by a release on the
 * same clickable button becomes Select, which plays the button's sound and calls the overridable
 * ButtonSelected. Opening a child through ChildFadeIn or ChildPopIn makes it the parent's
 * ActiveChild and disables the parent. AdvanceTransition then moves transitionValue each frame,
 * and when a closing child reaches zero it hides, re-enables the parent and runs the stored
 * callback. GetButtonState, overridden per screen, decides whether each button is clickable,
 * greyed, highlighted or hidden, and both input and drawing consult it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Draronor
{
    /// <summary>
    /// A screen or dialog of the game. It draws in a virtual area (its DrawMode for the window's
    /// orientation), handles its buttons from touch, mouse and keyboard, and opens child dialogs over
    /// itself with a fade or pop transition: while a child is open it stays visible but disabled.
    /// </summary>
    public class DraronorGameComponent : DrawableGameComponent
    {
        /// <summary>
        /// A caption fills this share of its button's texture.
        /// </summary>
        public const float BUTTON_TEXT_SCALE_CONST = 0.8f;
        /// <summary>
        /// Length of a full open or close: transitionValue moves by elapsed seconds divided by
        /// this, so a 0.1 s frame moves it by 0.4 and going from 0 to 1 takes 0.25 s.
        /// </summary>
        const float TRANSITION_SECONDS = 0.25f;

        /// <summary>
        /// None means no transition is running; IsTransitioning and IsPopTransition report the
        /// current kind to other code.
        /// </summary>
        enum Transition
        {
            None,
            Fade,
            Pop,
        }

        protected DraronorGame game;
        protected DraronorSpriteBatch batch;
        /// <summary>
        /// Indexed by button number and resized to the largest button count of any registered mode,
        /// so indices of whichever mode is current stay in range; buttonHover follows the same
        /// rule.
        /// </summary>
        protected bool[] buttonSelected = new bool[0];
        protected bool[] buttonHover = new bool[0];
        /// <summary>
        /// Button focused by Tab, the arrow keys and Enter; -1 means none yet, so the first step
        /// forward lands on button 0.
        /// </summary>
        protected int curKeyboardButton = -1;
        protected bool keyboardButtonsEnabled;

        readonly List<DrawMode> drawModes = new List<DrawMode>();
        string[] demandAssets = new string[0];
        DraronorGameComponent parent;
        Transition transition;
        /// <summary>
        /// Starts at 1 so a component shown without a transition counts as fully in.
        /// </summary>
        float transitionValue = 1f;
        bool closing;
        /// <summary>
        /// Run once after a close finishes; Hide replaces it when a close is already under way.
        /// </summary>
        Action afterClose;
        /// <summary>
        /// Frame number of the cached touches; -1 forces a fresh read on the first call.
        /// </summary>
        int touchFrame = -1;
        TouchCollection touches;

        public DraronorGameComponent(DraronorGame game)
            : base(game)
        {
            this.game = game;
            batch = game.Batch;
            game.AddComponent(this);
        }

        /// <summary>
        /// The registered mode that matches the window's orientation (landscape when width is at
        /// least height); a component with one mode always uses it.
        /// </summary>
        public DrawMode DrawMode
        {
            get
            {
                bool landscape = game.IsLandscape;
                foreach (var mode in drawModes)
                {
                    if (mode.IsLandscape == landscape)
                        return mode;
                }
                // Falls back to the first mode when none matches the orientation, and to null when
                // none is registered, in which case Update does nothing.
                return drawModes.Count > 0 ? drawModes[0] : null;
            }
        }

        public DraronorGameComponent ActiveChild { get; private set; }

        public bool IsTransitioning
        {
            get { return transition != Transition.None; }
        }

        /// <summary>
        /// How far this component is shown: 0 hidden, 1 fully in; it rises while it opens and falls
        /// while it closes.
        /// </summary>
        public float GetChildTransitionValue()
        {
            return transitionValue;
        }

        internal bool IsPopTransition
        {
            get { return transition == Transition.Pop; }
        }

        internal IEnumerable<DrawMode> DrawModes
        {
            get { return drawModes; }
        }

        public override void Initialize()
        {
            base.Initialize();
            batch = game.Batch;
        }

        protected void InitializeDrawMode(DrawMode mode, params GameButton[] buttons)
        {
            mode.SetButtons(buttons);
            mode.Update(game.ScreenWidth, game.ScreenHeight);
            drawModes.Add(mode);
            // Array.Resize keeps existing values, so marks for buttons already known survive
            // adding a mode.
            int count = drawModes.Max(m => m.Buttons.Length);
            Array.Resize(ref buttonSelected, count);
            Array.Resize(ref buttonHover, count);
        }

        protected void RegisterChild(DraronorGameComponent child)
        {
            child.parent = this;
            // A registered child starts hidden and disabled; it appears only through ChildFadeIn
            // or ChildPopIn.
            child.Visible = false;
            child.Enabled = false;
            child.Initialize();
        }

        /// <summary>
        /// Assets loaded before this component shows (any load type).
        /// </summary>
        protected void RegisterDemandAssets(params string[] names)
        {
            demandAssets = demandAssets.Concat(names).ToArray();
            // Names added after showing are loaded at once; otherwise Show loads the whole list
            // when the component appears.
            if (Visible)
            {
                AssetHelper.LoadAssets(names);
            }
        }

        public void ChildFadeIn()
        {
            Open(Transition.Fade);
        }

        public void ChildPopIn()
        {
            Open(Transition.Pop);
        }

        /// <summary>
        /// Closes this child and hands control back to its parent when the transition ends.
        /// Calling it again while it closes, or when it is hidden, does nothing; a screen (no parent)
        /// stays.
        /// </summary>
        public void ChildPopOut()
        {
            if (parent != null)
                Close(Transition.Pop, null);
        }

        void Open(Transition kind)
        {
            if (parent != null)
            {
                // The parent stays visible but takes no input until AdvanceTransition finishes the
                // child's close and re-enables it.
                parent.ActiveChild = this;
                parent.Enabled = false;
            }
            Show(kind);
        }

        internal void Show(bool fade)
        {
            Show(fade ? Transition.Fade : Transition.None);
        }

        void Show(Transition kind)
        {
            // Already shown and not closing: nothing to do. A component caught mid-close is
            // reopened instead, cancelling the close and its callback.
            if (Visible && !closing)
                return;
            closing = false;
            afterClose = null;
            transition = kind;
            // With no transition it is fully in at once; reopening mid-close keeps the current
            // value, so it rises from, say, 0.4 rather than from 0.
            transitionValue = kind == Transition.None ? 1f : Visible ? transitionValue : 0f;
            AssetHelper.LoadAssets(demandAssets);
            // OnResize runs before Visible is set, so a subclass can lay out for the current size
            // before the first draw.
            OnResize();
            Visible = true;
            Enabled = true;
        }

        /// <summary>
        /// Fades this top-level screen out, then runs after.
        /// </summary>
        internal void Hide(Action after)
        {
            if (closing)
                afterClose = after;
            else
                Close(Transition.Fade, after);
        }

        void Close(Transition kind, Action after)
        {
            // Only Enabled is cleared here; the component stays visible during the close and
            // ignores input until AdvanceTransition hides it.
            if (!Visible || closing)
                return;
            closing = true;
            afterClose = after;
            transition = kind;
            Enabled = false;
        }

        internal void AdvanceTransition(float seconds)
        {
            if (transition == Transition.None)
                return;
            transitionValue += (closing ? -seconds : seconds) / TRANSITION_SECONDS;
            // Overshoot is clamped: a value of 1.2 becomes 1 and the transition ends.
            if (!closing && transitionValue >= 1f)
            {
                transitionValue = 1f;
                transition = Transition.None;
            }
            else if (closing && transitionValue <= 0f)
            {
                transitionValue = 0f;
                transition = Transition.None;
                closing = false;
                Visible = false;
                // The parent is restored only if it still points at this child, so a parent that
                // has since opened another child keeps that one active.
                if (parent != null && parent.ActiveChild == this)
                {
                    parent.ActiveChild = null;
                    parent.Enabled = true;
                }
                // The field is cleared before the call, so a callback that starts another Hide or
                // Show sets its own callback and this one never runs twice.
                var after = afterClose;
                afterClose = null;
                if (after != null)
                    after();
            }
        }

        /// <summary>
        /// Touches this frame in virtual coordinates; the mouse's left button counts as a touch.
        /// </summary>
        protected TouchCollection GetTrueTouchState()
        {
            // Built once per frame and cached, so repeated calls in the same frame return the same
            // positions and the same Pressed and Released states.
            if (touchFrame != game.FrameNumber)
            {
                touchFrame = game.FrameNumber;
                var mode = DrawMode;
                touches = new TouchCollection(game.ScreenTouches
                    .Select(t => new TouchLocation(t.Id, t.State, mode != null ? mode.ToVirtual(t.Position) : t.Position))
                    .ToArray());
            }
            return touches;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            var mode = DrawMode;
            if (mode == null)
                return;
            var buttons = mode.Buttons;
            // Input is ignored while disabled, while a child is open and during any transition.
            var accepting = Enabled && ActiveChild == null && !IsTransitioning;
            var mouse = mode.ToVirtual(game.MousePosition);
            for (int i = 0; i < buttons.Length; i++)
            {
                // Hover is recomputed every frame and is false for every button while not
                // accepting.
                buttonHover[i] = accepting && IsClickable(i) && buttons[i].Contains(mouse);
                if (!accepting)
                    buttonSelected[i] = false;
            }
            if (!accepting)
                return;

            var touchState = GetTrueTouchState();
            if (touchState.Count == 0)
            {
                // With no touches, marks from a press whose release was never seen are dropped.
                Array.Clear(buttonSelected, 0, buttonSelected.Length);
            }
            foreach (var touch in touchState)
            {
                for (int i = 0; i < buttons.Length; i++)
                {
                    // A press only marks the button; the click itself happens on the matching
                    // release.
                    if (touch.State == TouchLocationState.Pressed && IsClickable(i) && buttons[i].Contains(touch.Position))
                    {
                        buttonSelected[i] = true;
                    }
                    else if (touch.State == TouchLocationState.Released && buttonSelected[i])
                    {
                        // A release clears every mark and clicks only if it ends inside the marked
                        // button, so dragging off cancels. Returning here allows one click per
                        // frame and skips keyboard handling that frame.
                        Array.Clear(buttonSelected, 0, buttonSelected.Length);
                        if (IsClickable(i) && buttons[i].Contains(touch.Position))
                        {
                            Select(i);
                        }
                        return;
                    }
                }
            }

            if (keyboardButtonsEnabled)
            {
                UpdateKeyboardButtons(buttons.Length);
            }
        }

        void UpdateKeyboardButtons(int count)
        {
            // Forward keys win when both directions are pressed in the same frame.
            int step = game.IsKeyPressed(Keys.Tab) || game.IsKeyPressed(Keys.Down) || game.IsKeyPressed(Keys.Right) ? 1
                : game.IsKeyPressed(Keys.Up) || game.IsKeyPressed(Keys.Left) ? -1 : 0;
            // At most count steps: if no button is clickable and visible, focus ends on the last
            // one tried. With count zero the loop does not run, so the modulo never divides by
            // zero.
            for (int tries = 0; step != 0 && tries < count; tries++)
            {
                // The double modulo wraps negative values: with count 4, stepping back from 0
                // gives (-1 % 4 + 4) % 4 = 3.
                curKeyboardButton = ((curKeyboardButton + step) % count + count) % count;
                if (IsClickable(curKeyboardButton) && !IsInvisible(GetButtonState(curKeyboardButton)))
                    break;
            }
            // The range check covers -1 and an index left over from a mode with more buttons.
            if (game.IsKeyPressed(Keys.Enter) && curKeyboardButton >= 0 && curKeyboardButton < count && IsClickable(curKeyboardButton))
            {
                Select(curKeyboardButton);
            }
        }

        void Select(int button)
        {
            game.SoundsEngine.PlaySoundEffect(DrawMode.Buttons[button].Sound);
            ButtonSelected(button);
        }

        bool IsClickable(int button)
        {
            var state = GetButtonState(button);
            // Greyed and invisible clickable states still take input; they differ only in how they
            // are drawn.
            return state == GameButtonState.ClickableNormal || state == GameButtonState.ClickableGrey
                || state == GameButtonState.ClickableHighlighted || state == GameButtonState.ClickableInvisible;
        }

        static bool IsInvisible(GameButtonState state)
        {
            return state == GameButtonState.ClickableInvisible || state == GameButtonState.NonClickableInvisible;
        }

        static bool IsHighlighted(GameButtonState state)
        {
            return state == GameButtonState.ClickableHighlighted || state == GameButtonState.NonClickableHighlighted;
        }

        static bool IsEnabledLook(GameButtonState state)
        {
            // Greyed and invisible states, clickable or not, draw with the disabled look.
            return state == GameButtonState.ClickableNormal || state == GameButtonState.NonClickableNormal || IsHighlighted(state);
        }

        public virtual void ButtonSelected(int button)
        {
        }

        protected virtual GameButtonState GetButtonState(int button)
        {
            return GameButtonState.ClickableNormal;
        }

        /// <summary>
        /// Android's back key (Escape): closes this component by default.
        /// </summary>
        internal virtual void OnBackButton()
        {
            ChildPopOut();
        }

        /// <summary>
        /// Called when the window's size changes while this component is visible, and just before
        /// it shows.
        /// </summary>
        public virtual void OnResize()
        {
        }

        /// <summary>
        /// Draws every visible button, then the captions: ungrouped ones one by one, each group at
        /// one shared text scale.
        /// </summary>
        protected void DrawAllButtons()
        {
            // Textures first and captions after, so no button texture covers another button's
            // caption.
            var buttons = DrawMode.Buttons;
            for (int i = 0; i < buttons.Length; i++)
            {
                DrawButton(i, Color.White, false);
            }
            for (int i = 0; i < buttons.Length; i++)
            {
                // Ungrouped captions each fit on their own; grouped ones are passed together so
                // they share one scale.
                if (buttons[i].GroupID == GameButton.DEFAULT_GROUP)
                    DrawCaptions(i);
            }
            foreach (var group in DrawMode.ButtonGroupMapping.Values)
            {
                DrawCaptions(group.ToArray());
            }
        }

        protected void DrawButton(int button, Color color)
        {
            // This form draws the caption alone at its own scale, outside any group.
            DrawButton(button, color, true);
        }

        void DrawButton(int button, Color color, bool withCaption)
        {
            var state = GetButtonState(button);
            if (IsInvisible(state))
                return;
            game.Util.DrawButton(batch, DrawMode.Buttons[button], IsSelectedLook(button, state), IsEnabledLook(state), color, buttonHover[button]);
            if (withCaption)
                DrawCaptions(button);
        }

        bool IsSelectedLook(int button, GameButtonState state)
        {
            // A button looks pressed while touched, when its state is highlighted, or when it has
            // keyboard focus.
            return buttonSelected[button] || IsHighlighted(state) || curKeyboardButton == button;
        }

        void DrawCaptions(params int[] indices)
        {
            var calls = new List<WrappedTextCall>();
            BMFont font = null;
            foreach (var i in indices)
            {
                var button = DrawMode.Buttons[i];
                var state = GetButtonState(i);
                if (IsInvisible(state) || string.IsNullOrEmpty(button.ButtonFont) || string.IsNullOrEmpty(button.Caption))
                    continue;
                var texture = AssetHelper.GetTexture(button.ButtonTex);
                // The caption box is derived from the texture size, so a button whose texture is
                // not loaded gets no caption.
                if (texture == null)
                    continue;

                Rectangle rect;
                if (button.TextRectangle.HasValue)
                {
                    var text = button.TextRectangle.Value;
                    // TextRectangle is an offset from the texture's top-left corner, and half the
                    // texture size uses integer division. Example: centre X 100, texture width 81,
                    // Left 5 gives 100 - 40 + 5 + 0.5 = 65.5, truncated to 65.
                    rect = new Rectangle((int)(button.Center.X - texture.Width / 2 + text.Left + 0.5f),
                        (int)(button.Center.Y - texture.Height / 2 + text.Top + 0.5f), text.Width, text.Height);
                }
                else
                {
                    // Without it, the text box is 80% of the texture, centred on the button: a 200
                    // by 100 texture centred at (300, 200) gives a 160 by 80 box at (220, 160).
                    float width = texture.Width * BUTTON_TEXT_SCALE_CONST;
                    float height = texture.Height * BUTTON_TEXT_SCALE_CONST;
                    rect = new Rectangle((int)(button.Center.X - width / 2f + 0.5f), (int)(button.Center.Y - height / 2f + 0.5f),
                        (int)(width + 0.5f), (int)(height + 0.5f));
                }

                // Disabled-looking buttons get fixed grey text; pressed-looking ones keep the
                // caption colour at alpha 135.
                var color = !IsEnabledLook(state) ? new Color(100, 100, 100, 255)
                    : IsSelectedLook(i, state) ? new Color(button.CaptionColor, 135) : button.CaptionColor;
                // The first usable button's font is the fallback passed with the whole batch; each
                // call also carries its own font.
                font = font ?? AssetHelper.GetBMFont(button.ButtonFont);
                calls.Add(new WrappedTextCall(button.Caption, rect, FontMode.Center, VerticalAlign.Center, color, button.CaptionMultiline,
                    AssetHelper.GetBMFont(button.ButtonFont)));
            }
            if (calls.Count > 0)
            {
                // A single call for all captions makes them share the smallest scale at which each
                // one fits.
                batch.DrawWrappedString(font, calls.ToArray());
            }
        }
    }
}
