/*
 * A dialog laid out in a 960x960 space offers three difficulty buttons and a close button. Picking
 * a difficulty stores it in app settings, starts a new game on the UI game model, transitions to
 * the game screen and pops this dialog out. The dialog owns an AvatarDialog child, created and
 * registered in Initialize. That child fades in when this dialog becomes visible while the
 * NeedShowAvatarDialog setting is set, and the flag is cleared so it shows only once.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Draronor;
using GameCore;
using Cribbage.Screens;
using Cribbage.GameModel;
using MonoStrap.MonoStrap.Extension;

namespace Cribbage.Screens.Dialogs
{
    public class DifficultyDialog : DraronorGameComponent
    {
        private DrawMode drawMode = new DrawMode(960, 960);

        /// <summary>
        /// Ids double as indexes into the button array built in Initialize.
        /// </summary>
        public readonly int
            EASY_BUTTON = 0,
            MEDIUM_BUTTON = 1,
            HARD_BUTTON = 2,
            CLOSE_BUTTON = 3;
        
        private AvatarDialog avatarDialog;

        public DifficultyDialog(DraronorGame game) 
            : base(game)
        {
            
        }

        public override void Initialize()
        {
            base.Initialize();

            // Four slots, one per id constant. The three difficulty buttons share a column at x
            // 480 and the same text rectangle; the close button sits at the top right.
            GameButton[] buttons = new GameButton[4];
            buttons[EASY_BUTTON] = new GameButton(new Vector2(480, 350), "difficulty/diffbuttoneasy",
                game.GetResourceString("Difficulty/Easy"), "fonts/aller60menu", null, false, "sounds/button", 0.9f, 0, new Rectangle(90, 38, 270, 70));
            buttons[MEDIUM_BUTTON] = new GameButton(new Vector2(480, 507), "difficulty/diffbuttonnormal",
                game.GetResourceString("Difficulty/Medium"), "fonts/aller60menu", null, false, "sounds/button", 0.9f, 0, new Rectangle(90, 38, 270, 70));
            buttons[HARD_BUTTON] = new GameButton(new Vector2(480, 665), "difficulty/diffbuttonhard",
                game.GetResourceString("Difficulty/Hard"), "fonts/aller60menu", null, false, "sounds/button", 0.9f, 0, new Rectangle(90, 38, 270, 70));
            buttons[CLOSE_BUTTON] = new GameButton(new Vector2(884, 110), "closebutton", null, null, null, false, "sounds/button", 1, -1, null);

            InitializeDrawMode(drawMode, buttons);

            // avatarDialog stays null until this runs, so OnVisibleChanged depends on Initialize
            // having run before the dialog is first shown.
            avatarDialog = new AvatarDialog(game);
            RegisterChild(avatarDialog);
        }

        protected override void OnVisibleChanged(object sender, System.EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            if(Visible && AppSettingsManager.AppSettings.NeedShowAvatarDialog)
            {
                // The flag is cleared before fading in, so later visibility changes do not open
                // the avatar dialog again.
                AppSettingsManager.AppSettings.NeedShowAvatarDialog = false;
                avatarDialog.ChildFadeIn();
            }

            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        internal override void OnBackButton()
        {
            base.OnBackButton();

            // Back first runs the base behaviour and then acts exactly like the close button.
            ButtonSelected(CLOSE_BUTTON);
        }

        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);

            if (button == EASY_BUTTON)
            {
                // GameInProgress is read before StartNewGame is called, so PlayAdOnStart reflects
                // whether a game was running when the button was pressed.
                game.GetGameModel<GameModelUI>().PlayAdOnStart = game.GetGameModel<GameModelUI>().GameInProgress;
                // The difficulty is stored before StartNewGame runs; the medium and hard branches
                // below repeat this order with their own level.
                AppSettingsManager.AppSettings.DifficultyMode = AIDifficulty.Easy;
                game.GetGameModel<GameModelUI>().StartNewGame();
                game.StartTransition(GameTheme.GAMEMODEL_SCREEN_NAME);

                ChildPopOut();
            }
            else if (button == MEDIUM_BUTTON)
            {
                game.GetGameModel<GameModelUI>().PlayAdOnStart = game.GetGameModel<GameModelUI>().GameInProgress;
                AppSettingsManager.AppSettings.DifficultyMode = AIDifficulty.Medium;
                game.GetGameModel<GameModelUI>().StartNewGame();
                game.StartTransition(GameTheme.GAMEMODEL_SCREEN_NAME);

                ChildPopOut();
            }
            else if (button == HARD_BUTTON)
            {
                game.GetGameModel<GameModelUI>().PlayAdOnStart = game.GetGameModel<GameModelUI>().GameInProgress;
                AppSettingsManager.AppSettings.DifficultyMode = AIDifficulty.Hard;
                game.GetGameModel<GameModelUI>().StartNewGame();
                game.StartTransition(GameTheme.GAMEMODEL_SCREEN_NAME);

                ChildPopOut();
            }
            else if (button == CLOSE_BUTTON)
            {
                // Close only pops the dialog out and leaves difficulty and game state untouched.
                ChildPopOut();
            }
        }

        protected override GameButtonState GetButtonState(int button)
        {
            // Every button is always clickable.
            return GameButtonState.ClickableNormal;
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            batch.DrawAssetCentered(AssetHelper.GetTexture("difficulty/dialog"), new Vector2(480, 480), Color.White);
            batch.DrawWrappedString(game.GetResourceString("Difficulty/ChooseDifficulty"), new Rectangle(140, 35, 680, 200),
                FontMode.Center, VerticalAlign.Center, Color.White, false,
                new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
            
            // Buttons are drawn last, over the dialog background and the title text.
            DrawAllButtons();
        }
    }
}
