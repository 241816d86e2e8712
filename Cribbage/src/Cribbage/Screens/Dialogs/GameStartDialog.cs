/*
 * Shows a two-button dialog laid out in a 960 by 960 space. Becoming visible clears
 * NeedShowTutorialDialog and saves settings at once, so the flag is gone even if the player leaves
 * without choosing. Both buttons close the dialog first. The tutorial button then sets the model's
 * ShowTutorial flag and opens its tutorial dialog, while Play adds nothing, leaving the game
 * screen underneath.
 */
using System;
using Cribbage.GameModel;
using Draronor;
using Microsoft.Xna.Framework;

namespace Cribbage.Screens.Dialogs
{
    /// <summary>
    /// Welcome shown over the game screen on the first match: it offers the tutorial before play.
    /// </summary>
    public class GameStartDialog : DraronorGameComponent
    {
        /// <summary>
        /// These are the buttons' positions in the InitializeDrawMode call below.
        /// </summary>
        public readonly int
            TUTORIAL_BUTTON = 0,
            PLAY_BUTTON = 1;

        private DrawMode drawMode = new DrawMode(960, 960);

        public GameStartDialog(DraronorGame game) : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            // The button sits at y 600 and Play at y 740. Both share one texture and one text
            // area.
            InitializeDrawMode(drawMode,
                new GameButton(new Vector2(480, 600), "gamestart/button", game.GetResourceString("GameStartDialog/Tutorial"), "fonts/aller60menu", null, false, "sounds/button", 0.75f, 0, new Rectangle(120, 50, 230, 60)),
                new GameButton(new Vector2(480, 740), "gamestart/button", game.GetResourceString("GameStartDialog/Play"), "fonts/aller60menu", null, false, "sounds/button", 0.75f, 0, new Rectangle(120, 50, 230, 60)));
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            // Shown once: the flag is cleared as soon as the player sees it.
            if (Visible && AppSettingsManager.AppSettings.NeedShowTutorialDialog)
            {
                AppSettingsManager.AppSettings.NeedShowTutorialDialog = false;
                AppSettingsManager.SaveSettings();
            }

            // Runs on both show and hide.
            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        /// <summary>
        /// Back counts as Play: it only closes the dialog and never opens the tutorial.
        /// </summary>
        internal override void OnBackButton()
        {
            ButtonSelected(PLAY_BUTTON);
        }

        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);

            // This pop-out runs for both buttons, before any tutorial step.
            ChildPopOut();
            if (button == TUTORIAL_BUTTON)
            {
                var gameModel = game.GetGameModel<GameModelUI>();
                // Saved with the match, so a tutorial left open comes back on resume.
                gameModel.ShowTutorial = true;
                // The flag is set before the dialog is opened.
                gameModel.ShowTutorialDialog();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            batch.DrawAssetCentered(AssetHelper.GetTexture("gamestart/dialog"), new Vector2(480, 480), Color.White);
            batch.DrawWrappedString(game.GetResourceString("GameStartDialog/Title"), new Rectangle(140, 140, 680, 120), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));
            batch.DrawWrappedString(game.GetResourceString("GameStartDialog/Content"), new Rectangle(140, 280, 680, 220), FontMode.Center, VerticalAlign.Center, Color.White, true, AssetHelper.GetBMFont("fonts/fradm40white"));

            DrawAllButtons();
        }
    }
}
