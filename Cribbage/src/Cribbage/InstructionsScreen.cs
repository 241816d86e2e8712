/*
 * Runs the instructions screen. It has a landscape (1600x960) and a portrait (960x1600) layout,
 * each with a close button and a tutorial button, while the instructions text is shown and hidden
 * through DraronorGame.PlatformHelper rather than drawn here. The _instructionsVisible flag
 * records whether ShowInstructions has been requested. OnResize, Update and ButtonSelected keep
 * that flag in step with whether a child such as the tutorial dialog is on top. Opening the
 * tutorial hides the platform instructions, and Update shows them again once no child is active
 * and the screen is enabled.
 */
using System;
using Draronor;
using Cribbage.Common.Screens;
using Cribbage.Common.Screens.Dialogs;
using Wombat;
using Microsoft.Xna.Framework;

namespace Cribbage
{
    public class InstructionsScreen : DraronorGameComponent
    {
        /// <summary>
        /// These indices are also the layer values given to each GameButton and the indexes into
        /// DrawMode.Buttons in Draw, so they must match the order of the button arrays below.
        /// </summary>
        const int CLOSE_BUTTON = 0;
        const int TUTORIAL_BUTTON = 1;
        /// <summary>
        /// Offset, in layout pixels, of the close button from the top-left corner; the tutorial
        /// button shares this x and sits at y 200.
        /// </summary>
        const int MARGIN = 60;

        TutorialDialog tutorialDialog;
        /// <summary>
        /// True while ShowInstructions has been requested and not since hidden, so Update calls
        /// ShowInstructions once rather than every frame.
        /// </summary>
        bool _instructionsVisible;

        Draronor.DrawMode mainDraw = new Draronor.DrawMode(1600, 960);
        Draronor.DrawMode portraitDraw = new Draronor.DrawMode(960, 1600);

        public InstructionsScreen(DraronorGame game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            // Both layouts get the same two buttons in the same order, so CLOSE_BUTTON and
            // TUTORIAL_BUTTON index either one.
            InitializeDrawMode(mainDraw, new GameButton[] {
                    new GameButton(new Vector2(MARGIN), "closebutton", sfx:"sounds/button", layer:CLOSE_BUTTON),
                    new GameButton(new Vector2(MARGIN, 200), "tutorial/tutorialbutton", game.GetResourceString("MainMenu/Tutorial"), "fonts/fradm40white", sfx: "sounds/button", layer: TUTORIAL_BUTTON, textBounds: new Rectangle(25,15,70,30))
            });

            InitializeDrawMode(portraitDraw, new GameButton[] {
                    new GameButton(new Vector2(MARGIN), "closebutton", sfx:"sounds/button", layer:CLOSE_BUTTON),
                    new GameButton(new Vector2(MARGIN, 200), "tutorial/tutorialbutton", game.GetResourceString("MainMenu/Tutorial"), "fonts/fradm40white", sfx: "sounds/button", layer: TUTORIAL_BUTTON, textBounds: new Rectangle(25,15,70,30))
            });

            tutorialDialog = new TutorialDialog(game);
            // Registered as a child so ButtonSelected can pop it in over this screen.
            RegisterChild(tutorialDialog);
        }

        protected override void OnVisibleChanged(object sender, EventArgs args)
        {
            base.OnVisibleChanged(sender, args);
            // The class name, "InstructionsScreen", is passed as the dialog name for analytics.
            DraronorAnalytics.Instance.Dialog.OnDialogVisibilityChanged(this, GetType().Name);
        }

        internal override void OnBackButton()
        {
            // The back button behaves exactly like pressing close.
            ButtonSelected(CLOSE_BUTTON);
        }

        public override void OnResize()
        {
            base.OnResize();
            // The left offset is 120 layout pixels times the current x scale, so a scale of 0.5
            // gives 60; if a child is on top, the instructions are hidden instead.
            if (ActiveChild == null)
            {
                _instructionsVisible = true;
                DraronorGame.PlatformHelper.ShowInstructions(120 * DrawMode.Scale.X, 0, 0, 0);
            }
            else
            {
                _instructionsVisible = false;
                DraronorGame.PlatformHelper.HideInstructions();
            }
        }

        string VersonStringExtension()
        {
            // Stays a single space when no game instance exists.
            var versionLine = " ";
            if(DraronorGame.Instance != null)
            {
                // Builds "version | abtest | user id"; GetABTestString returns an empty string, so
                // the middle field is empty, e.g. "1.0 |  | abc".
                versionLine = DraronorGame.Instance.GetVersionString() + " | " + GetABTestString();
                versionLine = versionLine + " | " + WombatLib.GetUserID_ValidOnlyAfterSessionStart();
            }


            // Script that swaps any earlier version div for a new one, so running it twice leaves
            // one line; versionLine goes inside double quotes without escaping.
            return "if(document != null && document.body != null){" +
                "var elem = document.getElementById('INSTRUCTIONS_VERSION_TEXT_DIV'); " +
                "if(elem != null){elem.parentNode.removeChild(elem);} " +
                "var elemDiv = document.createElement('div'); " +
                "elemDiv.style.cssText = '';" +
                "elemDiv.innerHTML = \"" + versionLine + "\"; " +
                    "elemDiv.id='INSTRUCTIONS_VERSION_TEXT_DIV'; " +
                    "document.body.appendChild(elemDiv);}";
        }

        string GetABTestString()
        {
            return "";
        }


        public override void ButtonSelected(int button)
        {
            // Cleared first so that Update shows the instructions again once this screen is back
            // on top with no active child.
            _instructionsVisible = false;
            if (button == CLOSE_BUTTON)
            {                
                DraronorGame.PlatformHelper.HideInstructions();
                ChildPopOut();
            }
            else if (button == TUTORIAL_BUTTON)
            {
                DraronorGame.PlatformHelper.HideInstructions();
                // The tutorial restarts at its first page each time it is opened.
                tutorialDialog.currentPage = 0;
                tutorialDialog.ChildPopIn();
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Re-shows the instructions after a child such as the tutorial closes; the flag limits
            // this to one call.
            if (ActiveChild == null && !_instructionsVisible && Enabled)
            {
                _instructionsVisible = true;
                DraronorGame.PlatformHelper.ShowInstructions(120 * DrawMode.Scale.X, 0, 0, 0);
            }
        }
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // Each frame starts from OrigCenter, so the padding offset is applied afresh and never
            // accumulates across frames.
            DrawMode.Buttons[CLOSE_BUTTON].Center = DrawMode.Buttons[CLOSE_BUTTON].OrigCenter - new Vector2(DrawMode.PaddingWidth, DrawMode.PaddingHeight);
            DrawMode.Buttons[TUTORIAL_BUTTON].Center = DrawMode.Buttons[TUTORIAL_BUTTON].OrigCenter - new Vector2(DrawMode.PaddingWidth, DrawMode.PaddingHeight);

            DrawAllButtons();
        }
    }    
}
