/*
 * One-button message dialog whose text comes from the resource key in Message. Its OK button
 * closes it and runs the Confirmed callback once.
 */
using System;
using Draronor;

using Microsoft.Xna.Framework;
using Draronor.DraronorGames;

namespace Cribbage.Common.Screens.Dialogs
{
    public class MessageDialog : DraronorGameComponent
    {
        public readonly int OK_BUTTON = 0;

        /// <summary>
        /// Passed to GetResourceString on every draw, so it holds a resource key rather than
        /// display text.
        /// </summary>
        public string Message;

        /// <summary>
        /// Runs once when the player closes the dialog with OK; the back key closes it without.
        /// </summary>
        public Action Confirmed;

        private DrawMode drawMode = new DrawMode(960, 960);

        public MessageDialog(DraronorGame game) : base(game)
        {

        }

        public override void Initialize()
        {
            base.Initialize();

            InitializeDrawMode(drawMode,
                new GameButton(new Vector2(480, 730), "gamestart/button", game.GetResourceString("OK"), "fonts/aller60menu", null, false, "sounds/button", 0.75f, 0, new Rectangle(120, 50, 230, 60))
                );
        }

        internal override void OnBackButton()
        {
            base.OnBackButton();
        }

        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);

            // The only button is OK, so any selection closes the dialog.
            ChildPopOut();

            // The callback is taken and cleared before it runs, so it fires at most once, and a
            // handler that shows the dialog again can set a new Confirmed without it being wiped.
            var confirmed = Confirmed;
            Confirmed = null;
            confirmed?.Invoke();
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            batch.DrawAssetCentered(AssetHelper.GetTexture("gamestart/dialog"), new Vector2(480, 480), Color.White);
            batch.DrawWrappedString(game.GetResourceString(Message), new Rectangle(140, 360, 680, 200), FontMode.Center, VerticalAlign.Center, Color.White, true, AssetHelper.GetBMFont("fonts/fradm60light"));

            DrawAllButtons();
        }
    }
}
