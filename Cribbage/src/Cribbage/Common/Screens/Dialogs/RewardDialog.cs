/*
 * Displays a congratulations popup on a 960 by 960 layout, with a close button and an OK button,
 * whose artwork and message depend on Type. Any button press or the back button dismisses it with
 * ChildPopOut. Callers set Amount, and Texture for STORE, before showing it.
 */
#region Using

using System;
using Cribbage.Common.Screens.Popups;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Draronor;

#endregion

namespace Cribbage.Common.Screens.Dialogs
{
    public class RewardDialog : DraronorGameComponent
    {
        public enum ShowType
        {
            COINS,
            VIDEO,
            STORE
        }

        /// <summary>
        /// Defaults to 0, the close button's position in the button array; COOL_BUTTON is the OK
        /// button at position 1.
        /// </summary>
        public readonly int CLOSE_BUTTON;
        public readonly int COOL_BUTTON = 1;
        /// <summary>
        /// Inserted into the resource string for COINS and VIDEO; STORE does not use it.
        /// </summary>
        public int Amount;
        private DrawMode drawMode = new DrawMode(960, 960);
        public ShowType Type;
        /// <summary>
        /// Drawn only for STORE, centered over the store artwork.
        /// </summary>
        public Texture2D Texture;

        public RewardDialog(DraronorGame game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            InitializeDrawMode(drawMode, new GameButton[]
            {
                 new GameButton(new Vector2(884, 165), "closebutton"),
                 new GameButton(new Vector2(480, 750), "popups/cool", game.GetResourceString("OK"), "fonts/aller60menu", textArea: new Rectangle(20, 40, 350, 60)) 
            });

        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);

            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        internal override void OnBackButton()
        {
            base.OnBackButton();
            ChildPopOut();
        }

        public override void ButtonSelected(int button)
        {
            base.ButtonSelected(button);
            // Every button, close or OK, dismisses the popup.
            ChildPopOut();
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            switch (Type)
            {
                case ShowType.COINS:
                    batch.DrawAssetCentered(AssetHelper.GetTexture("popups/coins"), new Vector2(480, 480), Color.White);

                    // The YouWon resource string receives Amount as its first format argument.
                    batch.DrawWrappedString(string.Format(game.GetResourceString("Congratulations/YouWon"), Amount),
                        new Rectangle(180,
                            420, 600, 70), FontMode.Center, VerticalAlign.Center, Color.White, true, AssetHelper.GetBMFont("fonts/fradm60light"));

                    break;

                case ShowType.VIDEO:
                    batch.DrawAssetCentered(AssetHelper.GetTexture("popups/video"), new Vector2(480, 480), Color.White);

                    batch.DrawWrappedString(string.Format(game.GetResourceString("Congratulations/WatchedVideo"), Amount),
                        new Rectangle(80,
                            390, 800, 140), FontMode.Center, VerticalAlign.Center, Color.White, true, AssetHelper.GetBMFont("fonts/fradm60light"));

                    break;

                case ShowType.STORE:
                    batch.DrawAssetCentered(AssetHelper.GetTexture("popups/store"), new Vector2(480, 480), Color.White);

                    batch.DrawWrappedString(game.GetResourceString("Congratulations/Purchased"),
                        new Rectangle(180,
                            280, 600, 70), FontMode.Center, VerticalAlign.Center, new Color(238, 219, 213), true, AssetHelper.GetBMFont("fonts/fradm60light"));

                    // Texture is drawn after the store artwork and message, so it sits on top of
                    // both.
                    batch.DrawAssetCentered(Texture, new Vector2(480, 480), Color.White);
                    break;

                default:
                    // Reached only for a value outside the three ShowType members, for instance
                    // one cast from an integer.
                    throw new ArgumentOutOfRangeException();
            }

            // The heading is drawn for every type once the type-specific content is done.
            batch.DrawWrappedString(game.GetResourceString("GameOverDialog/Congratulations"),
                new Rectangle(140,
                    85, 680, 200), FontMode.Center, VerticalAlign.Center, Color.White, false, AssetHelper.GetBMFont("fonts/fradm60light"));

            DrawAllButtons();
        }
    }
}
