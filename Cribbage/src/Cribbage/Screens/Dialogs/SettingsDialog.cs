/*
 * Runs a settings panel on a 960 by 960 layout, with taps routed by button index through
 * ButtonSelected. The sound, music and score-summary toggles flip stored flags and save them at
 * once, and the music toggle also starts or stops the media player. Draw reads the same flags
 * every frame to choose on or off images, so the panel shows the stored state and keeps no copy of
 * its own. Initialize builds the buttons and creates the avatar dialog that the avatar button
 * needs. Update keeps the sign-in button's texture and caption in line with the game service's
 * signed-in state.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameCore;
using Draronor;

namespace Cribbage.Screens.Dialogs
{
    /// <summary>
    /// Settings dialog with toggles for sound, music and the score summary, plus the avatar dialog
    /// and sign-in to the game service.
    /// </summary>
    public class SettingsDialog : DraronorGameComponent
    {
        /// <summary>
        /// All positions here and in Draw use this 960 by 960 space, so 480,480 is its centre,
        /// where the background is drawn.
        /// </summary>
        private DrawMode drawMode = new DrawMode(960, 960);

        /// <summary>
        /// These values index the buttons array of size 6, which must match the highest index plus
        /// one.
        /// </summary>
        public readonly int
        SOUND_BUTTON = 0,
        MUSIC_BUTTON = 1,
        DIALOG_SETTING_BUTTON = 2,
        AVATAR_BUTTON = 3,
        CLOSE_BUTTON = 4,
        GOOGLE_SIGN_IN = 5;

        /// <summary>
        /// This is null until Initialize runs, and ButtonSelected uses it for the avatar button
        /// without a check.
        /// </summary>
        private AvatarDialog avatarDialog;

        public SettingsDialog(DraronorGame game)
            : base(game)
        {
        
        }

        public override void Initialize()
        {
            base.Initialize();

            // The size 6 covers indices 0 to 5; adding a button means growing this and adding a
            // constant.
            GameButton[] buttons = new GameButton[6];
            // The three toggle buttons share one texture. GetButtonState makes them invisible hit
            // areas, and Draw paints the on/off images and labels at matching heights.
            buttons[SOUND_BUTTON] = new GameButton(new Vector2(534, 242), "settings/settingsbutton", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[MUSIC_BUTTON] = new GameButton(new Vector2(534, 354), "settings/settingsbutton", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[DIALOG_SETTING_BUTTON] = new GameButton(new Vector2(534, 464), "settings/settingsbutton", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[AVATAR_BUTTON] = new GameButton(new Vector2(480, 625), "settings/avatarbutton", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[CLOSE_BUTTON] = new GameButton(new Vector2(884, 115), "closebutton", null, null, null, false, "sounds/button", 1, -1, null);
            // The rectangle places the caption inside the texture. Update later swaps both the
            // texture and the caption, so these values hold only until the first update.
            buttons[GOOGLE_SIGN_IN] = new GameButton(new Vector2(480, 850), "settings/googlesignin",
                game.GetResourceString("Settings/SignIn"), "fonts/fradm60stroke", null, false,
                "sounds/button", 1, -1, new Rectangle(130, 25, 250, 60));
                                                       
            // Later code reads and changes these buttons through DrawMode.Buttons using the same
            // index constants.
            InitializeDrawMode(drawMode, buttons);

            // The avatar dialog is registered as a child so it can pop in over this one.
            avatarDialog = new AvatarDialog(game);
            RegisterChild(avatarDialog);

            // Both sign-in textures are listed because Update can switch between them at any time.
            RegisterDemandAssets("settings/avatarbutton", "settings/offbutton",
                "settings/onbutton", "settings/settingsbutton", "settings/settingsdialog",
                "settings/googlesignin", "settings/googlesignout");
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        /// <summary>
        /// Back acts exactly like close. Nothing extra needs saving, because each toggle was saved
        /// when it was tapped.
        /// </summary>
        internal override void OnBackButton()
        {
            ButtonSelected(CLOSE_BUTTON);
        }

        public override void ButtonSelected(int button)
        {
            // An index that matches no branch falls through, and nothing happens.
            if (button == SOUND_BUTTON)
            {
                AppSettingsManager.DraronorSettings.SFXEnabled = !AppSettingsManager.DraronorSettings.SFXEnabled;
                // Every toggle is saved right away rather than on close, so each change persists
                // on its own.
                GameServicesHelper.Instance.SaveSettings();
            }
            else if (button == MUSIC_BUTTON)
            {
                AppSettingsManager.DraronorSettings.MusicEnabled = !AppSettingsManager.DraronorSettings.MusicEnabled;
                GameServicesHelper.Instance.SaveSettings();

               
                // Playback follows the new flag at once. Volume and repeat are set after Play each
                // time music is turned back on.
                // Without a sound device (desktop) there is no song: the game stays silent.
                if(AppSettingsManager.DraronorSettings.MusicEnabled && AssetHelper.GetSong("songs/background") != null)
                {
                    MediaPlayer.Play(AssetHelper.GetSong("songs/background"));
                    MediaPlayer.Volume = 0.3f;
                    MediaPlayer.IsRepeating = true;
                }
                else
                {
                    // Stop runs both when music was just turned off and when it is on but no
                    // background song is loaded.
                    MediaPlayer.Stop();
                }
            }
            else if (button == DIALOG_SETTING_BUTTON)
            {
                AppSettingsManager.AppSettings.ShowScoreDialog = !AppSettingsManager.AppSettings.ShowScoreDialog;
                GameServicesHelper.Instance.SaveSettings();
            }
            else if (button == AVATAR_BUTTON)
            {
                // The avatar dialog saves settings itself on confirm or close, so no save is
                // needed here.
                avatarDialog.ChildPopIn();
            }
            else if (button == CLOSE_BUTTON)
            {
                // Closing does not save, since every toggle already saved its own change.
                ChildPopOut();
            }
            else if (button == GOOGLE_SIGN_IN && GameServicesHelper.Instance.Ready)
            {
                // Taps are ignored until the service is Ready. After that, the same button signs
                // out when signed in and signs in otherwise, and Update reflects the result.
                if (GameServicesHelper.Instance.SignedIn)
                    GameServicesHelper.Instance.SignOut();
                else
                    GameServicesHelper.Instance.SignIn();
            }
        }

        protected override GameButtonState GetButtonState(int button)
        {
            // Only the three toggles are invisible hit areas. The avatar, close and sign-in
            // buttons draw their own textures.
            if (button == SOUND_BUTTON)
                return GameButtonState.ClickableInvisible;
            else if (button == MUSIC_BUTTON)
                return GameButtonState.ClickableInvisible;
            else if (button == DIALOG_SETTING_BUTTON)
                return GameButtonState.ClickableInvisible;

            return GameButtonState.ClickableNormal;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
         
            // The texture and caption are rebuilt every frame from SignedIn, so the button follows
            // sign-in changes made anywhere, including async results.
            if(GameServicesHelper.Instance.SignedIn)
            {
                DrawMode.Buttons[GOOGLE_SIGN_IN].ButtonTex = "settings/googlesignout";
                DrawMode.Buttons[GOOGLE_SIGN_IN].Caption = game.GetResourceString("Settings/SignOut");
            }
            else
            {
                DrawMode.Buttons[GOOGLE_SIGN_IN].ButtonTex = "settings/googlesignin";
                DrawMode.Buttons[GOOGLE_SIGN_IN].Caption = game.GetResourceString("Settings/SignIn");
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            // The background is drawn first so the title, buttons and toggle images appear on top
            // of it.
            batch.DrawAssetCentered(AssetHelper.GetTexture("settings/settingsdialog"), new Vector2(480, 480), Color.White);
            batch.DrawWrappedString(game.GetResourceString("SettingsDialog/Title"), new Rectangle(140, 35, 680, 200),
                FontMode.Center, VerticalAlign.Center, Color.White, false,
                new BMFont[] {AssetHelper.GetBMFont("fonts/fradm60light")});
            
            // The on/off images and labels are drawn after the buttons, so they sit over the
            // invisible toggle hit areas.
            DrawAllButtons();

            // Each flag picks one of two textures. For example, SFXEnabled false gives
            // "settings/offbutton" in the sound row.
            string soundAsset = AppSettingsManager.DraronorSettings.SFXEnabled ? "settings/onbutton" : "settings/offbutton";
            string musicAsset = AppSettingsManager.DraronorSettings.MusicEnabled ? "settings/onbutton" : "settings/offbutton";
            string scoreAsset = AppSettingsManager.AppSettings.ShowScoreDialog ? "settings/onbutton" : "settings/offbutton";

            // The rows step down by about 112 units, matching the toggle buttons at y 242, 354 and
            // 464.
            batch.Draw(AssetHelper.GetTexture(soundAsset), 
                new Vector2(216, 209), Color.White);
            batch.Draw(AssetHelper.GetTexture(musicAsset),
                new Vector2(216, 321), Color.White);
            batch.Draw(AssetHelper.GetTexture(scoreAsset),
                new Vector2(216, 433), Color.White);

            // All four labels share one font. The three toggle labels start at x 372, right of the
            // on/off images and level with their rows. The avatar caption sits centred below the
            // avatar button.
            batch.DrawWrappedString(AssetHelper.GetBMFont("fonts/fradm60light"),
                new[] {
                    new WrappedTextCall(game.GetResourceString("SettingsDialog/Sound"), new Rectangle(372, 199, 490, 84),
                        FontMode.LeftJustify, VerticalAlign.Center, Color.White, false, null),
                    new WrappedTextCall(game.GetResourceString("SettingsDialog/Music"), new Rectangle(372, 311, 490, 84),
                        FontMode.LeftJustify, VerticalAlign.Center, Color.White, false, null),
                    new WrappedTextCall(game.GetResourceString("SettingsDialog/ShowSummary"), new Rectangle(372, 424, 490, 84),
                        FontMode.LeftJustify, VerticalAlign.Center, Color.White, false, null),
                    new WrappedTextCall(game.GetResourceString("SettingsDialog/ChangeAvatar"),
                        new Rectangle(280, 725, 400, 60),
                        FontMode.Center, VerticalAlign.Center, Color.White, false, null)});

            // AvatarIndex is set by the avatar dialog, which keeps it in the range 0 to 5.
            Texture2D avatarTex = AssetHelper.GetTexture("avatars/avatar" + AppSettingsManager.AppSettings.AvatarIndex.ToString());
            // The avatar is scaled into a 196 by 196 square centred on the avatar button, whatever
            // the texture's own size.
            int avatarRadius = 98;
            // With the avatar button centred at 480,625, the target is the rectangle 382,527 with
            // size 196 by 196. Passing avatarTex.Bounds as the source takes the whole texture.
            batch.Draw(avatarTex, new Rectangle((int)(DrawMode.Buttons[AVATAR_BUTTON].Center.X - avatarRadius),
                (int)(DrawMode.Buttons[AVATAR_BUTTON].Center.Y - avatarRadius),
                avatarRadius * 2, avatarRadius * 2), avatarTex.Bounds, Color.White);
        }
    }
}
