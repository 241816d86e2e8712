/*
 * Shows a two-button prompt over a 960 by 960 layout. ButtonSelected tests only for YES_BUTTON;
 * any other index, Later included, falls through to ChildPopOut. On Yes it opens the store for
 * this app's package name, then sets ReviewedGameAlready and saves through GameServicesHelper.
 */
using System;
using Android.App;
using Microsoft.Xna.Framework;
using Draronor;

namespace Cribbage.Screens.Dialogs
{
    /// <summary>
    /// Asks the player to rate the game. Yes opens the game's page in the store and is not asked
    /// again; later just closes.
    /// </summary>
    public class ReviewDialog : DraronorGameComponent
    {
        /// <summary>
        /// These are the buttons' positions in the InitializeDrawMode call below.
        /// </summary>
        public readonly int
        YES_BUTTON = 0,
        LATER_BUTTON = 1;

        private DrawMode drawMode = new DrawMode(960, 960);

        public ReviewDialog(DraronorGame game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            InitializeDrawMode(drawMode,
                new GameButton(new Vector2(300, 680), "rate/yesbutton", game.GetResourceString("ReviewDialog/Yes"), "fonts/aller60menu"),
                new GameButton(new Vector2(660, 680), "rate/laterbutton", game.GetResourceString("ReviewDialog/Later"), "fonts/aller60menu"));
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        public override void ButtonSelected(int button)
        {
            if (button == YES_BUTTON)
            {
                // The package name comes from the running app's context, so the store page follows
                // whatever the app is installed as.
                Wombat.WombatLib.DetectAndLaunchStore(Application.Context.PackageName);
                // The flag is set only after the store has been asked to open.
                AppSettingsManager.AppSettings.ReviewedGameAlready = true;
                GameServicesHelper.Instance.SaveSettings();
            }
            // Runs for every button, so each choice closes the dialog.
            ChildPopOut();
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            batch.DrawAssetCentered(AssetHelper.GetTexture("rate/dialog"), new Vector2(480, 480), Color.White);
            batch.DrawWrappedString(game.GetResourceString("ReviewDialog/Title"), new Rectangle(160, 190, 640, 90),
                FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));
            // The message wraps inside a 680 by 260 box in a light tint. The title above is in
            // white.
            batch.DrawWrappedString(game.GetResourceString("ReviewDialog/Message"), new Rectangle(140, 300, 680, 260),
                FontMode.Center, VerticalAlign.Center, new Color(238, 219, 213), true, AssetHelper.GetBMFont("fonts/fradm40white"));

            DrawAllButtons();
        }
    }
}
