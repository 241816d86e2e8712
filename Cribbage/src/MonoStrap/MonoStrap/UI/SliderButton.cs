/*
 * A touch-, mouse-wheel- and value-driven slider whose thumb moves along one axis of a track of
 * Size pixels centred on the button's Center. The thumb position is the shared state: Update sets
 * it from the finger's absolute position, UpdateTouchMove nudges it by scaled drag distances,
 * UpdateMouseWheel shifts it by raw offsets, and SetValue or SetPercentValue place it directly.
 * GetPercent and GetValue turn that position back into a fraction or an integer, and Draw renders
 * the thumb texture there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Draronor;

namespace MonoStrap.MonoStrap.UI
{
	public class SliderButton : GameButton
	{
        /// <summary>
        /// Scale factor applied only by UpdateTouchMove; Update and UpdateMouseWheel ignore it.
        /// </summary>
        public float Sensitive = 0.02f;
        public bool IsVertical = true;
        public string SliderTex = "";
		/// <summary>
		/// Track length in pixels; the thumb is confined to Center plus or minus Size / 2 on the
		/// active axis.
		/// </summary>
		public int Size;

        /// <summary>
        /// Thumb centre in screen coordinates, read by Draw and GetPercent.
        /// </summary>
        private Vector2 currentSliderPos;
        private Vector2 currentOffset;
        private Vector2 sliderOffset = new Vector2(0f, 0f);
		/// <summary>
		/// Last finger position seen by UpdateTouchMove, used to measure each frame's drag
		/// distance.
		/// </summary>
		private Vector2 startTouchPos = new Vector2(0, 0);

        /// <summary>
        /// Id of the finger that grabbed the slider in Update, or -1 when no finger is tracked.
        /// </summary>
        private int touchButtonId = -1;

        public bool IsMoving;

        public bool Touched = true;

		public SliderButton(Vector2 position, 
						    string buttonTex, 
							string caption = null, 
							string font = null,
						    Color? captionColor = null,
						    bool captionMultiline = false, 
							string sound = BUTTON_SOUND, 
							float scale = 1.0f, 
							int groupID = DEFAULT_GROUP,
							Rectangle? textRectangle = null,
							int size = 0,
							int height = 0,
							string sliderTex = null)
																: base(position, buttonTex, caption, font, captionColor, captionMultiline, sound, scale, groupID, textRectangle)
		{			
			Size = size;
			SliderTex = sliderTex;
			Reset();
		}

        public void Reset()
        {
            // Places the thumb at the smaller-Y end of the track, which GetPercent reports as 0
            // for a vertical slider.
            currentSliderPos = new Vector2(Center.X, Center.Y - Size / 2f);
        }

        /// <summary>
        /// Absolute mode: the thumb jumps to the finger's projection on the axis. With Center.Y 200
        /// and Size 100, a finger at Y 270 gives offset 70, position 270, clamped to 250, so
        /// GetPercent returns 1.
        /// </summary>
        public void Update(TouchCollection touches, bool isSelected)
        {

            if (touches.Count > 0)
            {                
        
                var touch = touches[0];

                TouchLocation touchMove;
                bool moveExists = false;
                // Once a finger has grabbed the slider, that finger is followed rather than
                // touches[0], so the drag keeps working after it leaves the button.
                if (touches.FindById(touchButtonId, out touchMove))
                {
                    touch = touchMove;
                    moveExists = true;
                }

                bool update = true;

                // moveExists lets a tracked drag continue even when the caller no longer reports
                // the button as selected.
                if (isSelected || moveExists)
                {
                    if (touch.State == TouchLocationState.Moved)
                    {
                        // The thumb follows the finger while it moves.
                        currentOffset = touch.Position - Center;
                        IsMoving = true;
                    }
                    else if (touch.State == TouchLocationState.Pressed)
                    {
                        currentOffset = touch.Position - Center;
                        // Only the first pressing finger is recorded; later presses do not steal
                        // the slider.
                        if (touchButtonId == -1)
                        {
                            touchButtonId = touch.Id;
                        }
                    }
                    else if (touch.State == TouchLocationState.Released)
                    {
                        // Releasing frees the slider for the next press, though the thumb still
                        // updates from the last offset this frame.
                        touchButtonId = -1;
                        IsMoving = false;
                    }

                    if (update)
                    {
                        if (IsVertical)
                        {
                            currentSliderPos = Center + new Vector2(0, currentOffset.Y);
                            currentSliderPos.Y = MathHelper.Clamp(currentSliderPos.Y, Center.Y - Size / 2f, Center.Y + Size / 2f);
                        }
                        else
                        {
                            currentSliderPos = Center + new Vector2(currentOffset.X, 0);
                            currentSliderPos.X = MathHelper.Clamp(currentSliderPos.X, Center.X - Size / 2f, Center.X + Size / 2f);
                        }
                    }
                }
            }
            else
            {
                IsMoving = false;
            }
        }

		/// <summary>
		/// Relative mode: unlike Update, the thumb is not tied to the finger's position or id and
		/// always reads touches[0], so a press or release leaves the thumb where it is.
		/// </summary>
		public void UpdateTouchMove(TouchCollection touches)
		{
			
			if (touches.Count > 0)
			{
				var touch = touches[0];
				
				bool update = true;
				
				if (update)
				{
					if (touch.State == TouchLocationState.Moved)
					{
                        // Relative drag: the offset is the distance since the last recorded
                        // position, scaled by Sensitive, so 100 pixels moves the thumb 2 pixels
                        // at 0.02.
                        currentOffset = startTouchPos - touch.Position;
                        startTouchPos = touch.Position;
						IsMoving = true;
					}
					else if (touch.State == TouchLocationState.Pressed)
					{
                        // A new drag starts where the finger goes down.
                        startTouchPos = touch.Position;
                        update = false;
					}
					else if (touch.State == TouchLocationState.Released)
					{
						IsMoving = false;
						update = false;
					}
					
					if (update)
					{
                        if (IsVertical)
                        {
                            currentSliderPos = currentSliderPos + new Vector2(0, currentOffset.Y) * Sensitive;
                            currentSliderPos.Y = MathHelper.Clamp(currentSliderPos.Y, Center.Y - Size / 2f, Center.Y + Size / 2f);
                        }
                        else
                        {
                            currentSliderPos = currentSliderPos + new Vector2(currentOffset.X, 0) * Sensitive;
                            currentSliderPos.X = MathHelper.Clamp(currentSliderPos.X, Center.X - Size / 2f, Center.X + Size / 2f);
                        }
					}
				}
			}
			else
			{
				IsMoving = false;
			}
		}

		public void Draw(DraronorSpriteBatch batch, bool enabled = true)
		{
            var color = Color.White;
            if (!enabled)
            {
                // Disabled sliders are drawn with a grey tint instead of white.
                color = new Color(100, 100, 100, 255);
            }

            batch.DrawAssetCentered(AssetHelper.GetTexture(SliderTex), currentSliderPos + sliderOffset, color);
		}

        public float GetPercent()
        {
            if (IsVertical)
            {
                float minValue = Center.Y - Size / 2f;
                float maxValue = Center.Y + Size / 2f;
                float lerpValue = currentSliderPos.Y;

                // Maps the track ends to 0 and 1. With Size 0 both sides of the division are zero
                // and the float result is NaN.
                float percent = (lerpValue - minValue) / (maxValue - minValue);
                return percent;
            }
            else
            {
                float minValue = Center.X - Size / 2f;
                float maxValue = Center.X + Size / 2f;
                float lerpValue = currentSliderPos.X;

                float percent = (lerpValue - minValue) / (maxValue - minValue);
                return percent;
            }
        }

        public void SetPercentValue(float percent)
        {
            // Sets only the slider's own axis and does not clamp, so percent should be between 0
            // and 1.
            if (IsVertical)
                currentSliderPos.Y = Center.Y - Size / 2f + (Size * percent);
            else
                currentSliderPos.X = Center.X - Size / 2f + (Size * percent);
        }

        public void SetValue(int min, int max, int value)
		{
            if (IsVertical)
            {
                // Example: min 0, max 10, value 5, Center.Y 200, Size 100 gives percent 0.5,
                // minValue 150, so the thumb sits at 200. The result is not clamped, and equal min
                // and max make the float division give infinity or NaN.
                float percent = ((float)value-(float)min) / ((float)max - (float)min);
                float minValue = Center.Y - Size / 2f;
                float maxValue = Center.Y + Size / 2f;
                float lerpValue = percent * (maxValue - minValue);
                currentSliderPos.Y = minValue + lerpValue;
            }
            else
            {
                float percent = ((float)value - (float)min) / ((float)max - (float)min);
                float minValue = Center.X - Size / 2f;
                float maxValue = Center.X + Size / 2f;
                float lerpValue = percent * (maxValue - minValue);
                currentSliderPos.X = minValue + lerpValue;
            }
            
		}

        public int GetValue(int min, int max)
        {
            float diff = max - min;

            float value = min + diff * GetPercent();

            // The cast truncates toward zero, so min 0, max 10 and percent 0.57 give 5.7 and then
            // 5.
            return (int)value;

        }

        /// <summary>
        /// offset is added in pixels without Sensitive scaling, then clamped to the track; a zero
        /// offset leaves the thumb untouched.
        /// </summary>
        public void UpdateMouseWheel(float offset)
        {
            if (IsVertical)
            {
                if (offset != 0f)
                {
                    currentSliderPos += new Vector2(0, offset);

                    currentSliderPos.Y = MathHelper.Clamp(currentSliderPos.Y, Center.Y - Size / 2f, Center.Y + Size / 2f);
                }
            }
            else
            {
                if (offset != 0f)
                {
                    currentSliderPos += new Vector2(offset, 0);

                    currentSliderPos.X = MathHelper.Clamp(currentSliderPos.X, Center.X - Size / 2f, Center.X + Size / 2f);
                }
            }
        }
        
    }
}
