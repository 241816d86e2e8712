/*
 * A button with an on/off flag that swaps its texture between two asset names when the state
 * changes, and draws an off caption to the left and an on caption to the right of itself. The
 * constructor does not apply OnTexture, so ButtonTex stays the base texture until SetState or
 * Toggle runs.
 */
using Draronor;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using Microsoft.Xna.Framework.Input.Touch;

namespace MonoStrap.MonoStrap.UI
{
    public class ToggleButton : GameButton
    {
        public bool IsOn = true;
        public string OffTexture;
        public string OnTexture;
        private string OnCaption = null;
        private string OffCaption = null;

        public ToggleButton(Vector2 position, String buttonTex, String caption = null, String font = null,
            Color? captionColor = null, bool captionMultiline = false, String sound = BUTTON_SOUND, float scale = 1.0f, int groupID = DEFAULT_GROUP, Rectangle? textRectangle = null, String offTex = null, String onTex = null, String onCaption = "", String offCaption = "") 
            : base(position,buttonTex,caption,font,captionColor,captionMultiline,sound,scale,groupID,textRectangle)
        {
            OnTexture = onTex;
            OffTexture = offTex;
            OnCaption = onCaption;
            OffCaption = offCaption;
        }

        public void Draw(DraronorSpriteBatch batch)
        {
            // Each caption gets a 60 by 40 box: the off box's left edge is 165 px left of the
            // centre and the on box's is 110 px right. For example, a centre of (500, 300) gives x
            // 335 to 395 for off and 610 to 670 for on, both at y 280 to 320.
            batch.DrawWrappedString(OffCaption, new Rectangle((int)(this.Center.X - 165), (int)this.Center.Y - 20, 60, 40), FontMode.Center, VerticalAlign.Center,
               this.CaptionColor, false, new[] { AssetHelper.GetBMFont(this.ButtonFont) });

            batch.DrawWrappedString(OnCaption, new Rectangle((int)(this.Center.X + 110), (int)this.Center.Y - 20, 60, 40), FontMode.Center, VerticalAlign.Center,
                this.CaptionColor, false, new[] { AssetHelper.GetBMFont(this.ButtonFont) });
        }

        /// <summary>
        /// Sets the flag outright and picks the texture to match; Toggle does the same after
        /// flipping the flag.
        /// </summary>
        public void SetState(bool state)
        {
            IsOn = state;
            if (IsOn)
            {
                this.ButtonTex = OnTexture;
            }
            else
            {
                this.ButtonTex = OffTexture;
            }
        }

        public void Toggle()
        {
            IsOn = !IsOn;
            if (IsOn)
            {
                this.ButtonTex = OnTexture;
            }
            else
            {
                this.ButtonTex = OffTexture;
            }
        }
    }
}
