/*
 * A dialog laid out in a 960x960 space lets the player pick one of six avatars and change their
 * name. Avatar buttons write the chosen index straight into app settings. Draw reads that index
 * back every frame to show the large portrait and to place the selector over the matching button.
 * The name button opens a platform input dialog; its accept handler filters the typed text before
 * storing it as the player name, and its reject handler restores the stored name. Close and
 * confirm both hide any open input dialog, pop this dialog out and save settings.
 */
using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameCore;
using Draronor;

namespace Cribbage.Screens.Dialogs
{
    public class AvatarDialog : DraronorGameComponent
    {
        private DrawMode drawMode = new DrawMode(960, 960);

        /// <summary>
        /// Button ids double as indexes into the array built in Initialize. The six avatar ids must
        /// stay consecutive from 0, because ButtonSelected and Draw turn an id into an avatar index
        /// by subtracting AVATAR_BUTTON_1.
        /// </summary>
        public readonly int
        AVATAR_BUTTON_1 = 0,
        AVATAR_BUTTON_2 = 1,
        AVATAR_BUTTON_3 = 2,
        AVATAR_BUTTON_4 = 3,
        AVATAR_BUTTON_5 = 4,
        AVATAR_BUTTON_6 = 5,
        NAME_BUTTON = 6,
        CONFIRM_BUTTON = 7,
        CLOSE_BUTTON = 8;
        
        private InputDialog renameInputDialog;
        
        public AvatarDialog(DraronorGame game)
            : base(game)
        {
            // One input dialog is created per AvatarDialog and reused for every rename. Its
            // handlers are attached here, so they exist before the dialog can first be shown.
            renameInputDialog = DraronorGame.PlatformHelper.CreateInputDialog();
            renameInputDialog.Title = game.GetResourceString("Rename/Title");
            renameInputDialog.AddPlainInput(game.GetResourceString("Rename/Label"));
            renameInputDialog.PositiveButtonLabel = game.GetResourceString("Rename/ConfirmButton");
            renameInputDialog.NegativeButtonLabel = game.GetResourceString("Rename/CancelButton");

            renameInputDialog.OnAccepted += (s, e) =>
            {
                // Index 0 is the single plain input added above.
                string newName = renameInputDialog.GetInputValue(0);

                // Cleanup and filtering
                if (newName != null)
                {
                    // Remove invalid characters
                    newName = newName.Replace(",", "").Replace("|", "").Replace(";", "").Replace("\n", "");

                    // Remove emoji and other characters
                    StringBuilder builder = new StringBuilder();
                    // Each UTF-16 code unit below 128 is kept, so accented letters and both halves
                    // of surrogate pairs are dropped as well; for example, "José" becomes "Jos".
                    for (int i = 0; i < newName.Length; i++)
                    {
                        if (newName[i] < 128)
                            builder.Append(newName[i]);
                    }
                    // Spaces at front and end are trimmed once the removed characters are gone.
                    newName = builder.ToString().Trim();
                    
                    // Truncate names longer than our limit
                    if (newName.Length > 12)
                        newName = newName.Substring(0, 12);

                    // If name is empty keep old name
                    if (newName.Length > 0)
                    {
                        // Worked example: "  Alexander the Great " trims to "Alexander the Great"
                        // and truncates to "Alexander th". Writing the stored name back into the
                        // field makes the next opening show the cleaned name rather than the raw
                        // input.
                        AppSettingsManager.DraronorSettings.PlayerName = newName;
                        renameInputDialog.SetInputValue(0, AppSettingsManager.DraronorSettings.PlayerName);
                    }
                }
                
                // Hide runs on every accept, including when the cleaned name was empty and the old
                // name was kept.
                renameInputDialog.Hide();
            };

            renameInputDialog.OnRejected += (s, e) =>
            {
                // Cancelling throws away whatever was typed by resetting the field to the stored
                // name.
                renameInputDialog.SetInputValue(0, AppSettingsManager.DraronorSettings.PlayerName);
                renameInputDialog.Hide();
            };
        }

        public override void Initialize()
        {
            base.Initialize();

            // Nine slots, one per id constant. Positions are in drawMode's 960x960 space, with the
            // avatars in two columns of three at x 160 and 800. Only the confirm button carries
            // localized text, drawn inside its given rectangle.
            GameButton[] buttons = new GameButton[9];
            buttons[AVATAR_BUTTON_1] = new GameButton(new Vector2(160, 300), "avatars/avatarbutton0", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[AVATAR_BUTTON_2] = new GameButton(new Vector2(160, 525), "avatars/avatarbutton1", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[AVATAR_BUTTON_3] = new GameButton(new Vector2(160, 750), "avatars/avatarbutton2", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[AVATAR_BUTTON_4] = new GameButton(new Vector2(800, 300), "avatars/avatarbutton3", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[AVATAR_BUTTON_5] = new GameButton(new Vector2(800, 525), "avatars/avatarbutton4", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[AVATAR_BUTTON_6] = new GameButton(new Vector2(800, 750), "avatars/avatarbutton5", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[NAME_BUTTON] = new GameButton(new Vector2(480, 650), "avatars/namebutton", null, null, null, false, "sounds/button", 1, -1, null);
            buttons[CONFIRM_BUTTON] = new GameButton(new Vector2(480, 800), "avatars/confirmbutton", game.GetResourceString("AvatarDialog/Confirm"), "fonts/aller60menu", null, false, "sounds/button", 1, -1, new Rectangle(40, 5, 250, 100));
            buttons[CLOSE_BUTTON] = new GameButton(new Vector2(884, 104), "closebutton", null, null, null, false, "sounds/button", 1, -1, null);
            InitializeDrawMode(drawMode, buttons);
            RegisterDemandAssets("avatars/avatarbutton0", "avatars/avatarbutton1", "avatars/avatarbutton2",
                "avatars/avatarbutton3", "avatars/avatarbutton4", "avatars/avatarbutton5",
                "avatars/confirmbutton", "avatars/dialog", "avatars/dialogring", "avatars/namebutton", "avatars/selector");
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            // The field is refreshed each time the dialog appears, so it matches the current
            // stored name.
            if(Visible)
                renameInputDialog.SetInputValue(0, AppSettingsManager.DraronorSettings.PlayerName);
            
            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        internal override void OnBackButton()
        {
            // While the rename dialog is open, back is ignored here, so it does not close the
            // avatar dialog underneath.
            if (renameInputDialog.Visible) return;
            ButtonSelected(CLOSE_BUTTON);
        }

        public override void ButtonSelected(int button)
        {
            if (button >= AVATAR_BUTTON_1 && button <= AVATAR_BUTTON_6)
            {
                // For example, AVATAR_BUTTON_4 (3) gives AvatarIndex 3, which Draw turns into
                // texture "avatars/avatar3" and uses to pick the selector's button.
                AppSettingsManager.AppSettings.AvatarIndex = button - AVATAR_BUTTON_1;
            }
            else if(button == NAME_BUTTON)
            {
                // The field is reset before showing, so text left over from an earlier session
                // never appears.
                renameInputDialog.SetInputValue(0, AppSettingsManager.DraronorSettings.PlayerName);
                renameInputDialog.Show();
            }
            else if (button == CLOSE_BUTTON || button == CONFIRM_BUTTON)
            {
                // The rename dialog is hidden so it does not stay on screen after this dialog
                // leaves. Settings are saved afterwards, so both the avatar index and the name are
                // persisted.
                if (renameInputDialog != null && renameInputDialog.Visible) renameInputDialog.Hide();
                ChildPopOut();

                GameServicesHelper.Instance.SaveSettings();
            }
        }

        protected override GameButtonState GetButtonState(int button)
        {
            // Every button is always clickable; the current avatar is marked by the selector
            // overlay rather than by a button state.
            return GameButtonState.ClickableNormal;
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            batch.DrawAssetCentered(AssetHelper.GetTexture("avatars/dialog"), new Vector2(480, 480), Color.White);
            batch.DrawWrappedString(game.GetResourceString("AvatarDialog/Title"), new Rectangle(60, 60, 740, 100),
                FontMode.Center, VerticalAlign.Center, Color.White, false,
                new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
            
            // Buttons are drawn over the background and title. The portrait, ring and selector
            // come after, so they sit on top of the buttons.
            DrawAllButtons();
            batch.DrawAssetCentered(AssetHelper.GetTexture("avatars/avatar" + AppSettingsManager.AppSettings.
                AvatarIndex.ToString()), new Vector2(480, 410), Color.White);
            batch.DrawAssetCentered(AssetHelper.GetTexture("avatars/dialogring"), new Vector2(480, 410), Color.White);
            // The selector is centered on the button for the current AvatarIndex, which assumes
            // the index lies in 0..5.
            batch.DrawAssetCentered(AssetHelper.GetTexture("avatars/selector"),
                DrawMode.Buttons[(AVATAR_BUTTON_1 + AppSettingsManager.AppSettings.AvatarIndex)].Center, Color.White);
            // The player name fills a box just above the name button at y 650, with the localized
            // change hint below it.
            batch.DrawWrappedString(AppSettingsManager.DraronorSettings.PlayerName, new Rectangle(300, 600, 360, 90),
                FontMode.Center, VerticalAlign.Center, Color.White, false,
                new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });
            batch.DrawWrappedString(game.GetResourceString("AvatarDialog/NameChange"), new Rectangle(300, 695, 360, 30),
                FontMode.Center, VerticalAlign.Center, Color.White, false,
                new BMFont[] { AssetHelper.GetBMFont("fonts/fradm60light") });            
        }
    }
}
