/*
 * Base game component that scrolls along one axis inside a registered rectangle, using touch drags
 * and the mouse wheel, with flick momentum, a spring back from overscroll and a scroll bar sized
 * to the content. Subclasses call RegisterScrollRect and SetMaxScrollOffset, read GetScrollOffset
 * to place their content, and call DrawScrollBar while drawing. Update must run every frame: it
 * handles touches and the wheel, then UpdateScrollInfo applies momentum, clamps and sizes the bar.
 */
using Draronor.Common;
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Draronor
{
	public class ScrollDraronorGameComponent : DraronorGameComponent
	{
		protected const float SCROLL_SPRING = 0.25f;
		protected const float SCROLL_VEL_DECAY = 0.95f;
		/// <summary>
		/// Share of the gap between the new drag speed and the stored velocity that is taken up
		/// each frame, which smooths the flick speed.
		/// </summary>
		protected const float VELOCITY_FILTER = 0.5f;

		/// <summary>
		/// Overscroll allowed beyond either end. The offset is hard-clamped to -100 and to
		/// maxScrollOffset + 100.
		/// </summary>
		protected const int MIN_SCROLL = -100;
		protected const int SCROLL_BAR_MARGIN = 60;
		protected const int SCROLL_BAR_WIDTH = 10;


		protected Rectangle scrollerRect;
		protected int scrollTouchId;
		protected Vector2 scrollLastTouchPos;
		protected bool isScrolling, isVerticalScroll;
		protected float scrollOffset;
		protected float maxScrollOffset;
		protected float scrollVel;
		protected float scrollMoved;
		protected float scrollBarLength;

		public ScrollDraronorGameComponent (DraronorGame game)
			: base(game)
		{
		}

		protected void RegisterScrollRect(Rectangle rect, bool isVertical)
		{
			scrollerRect = rect;
			isVerticalScroll = isVertical;
		}

		protected void SetMaxScrollOffset(int maxScrollOffset)
		{
			this.maxScrollOffset = maxScrollOffset;
		}

		protected float GetScrollOffset()
		{
			return scrollOffset;
		}

		protected override void OnVisibleChanged(object sender, EventArgs args)
		{
			base.OnVisibleChanged(sender, args);
			// Hiding or showing returns to the start with no momentum and drops any tracked touch.
			scrollOffset = scrollVel = 0;
			scrollTouchId = -1;
		}

		public override void Update(GameTime gameTime)
		{
			var touch = GetTrueTouchState();
			if(touch.Count > 0)
			{
				for(int i = 0;i < touch.Count;i++)
				{
					var touchLoc = touch[i];
					if(touchLoc.State == TouchLocationState.Pressed)
					{
						// Only a press inside the scroll rectangle starts a drag, and only that
						// touch id moves it.
						if(scrollerRect.Contains((int)touchLoc.Position.X, (int)touchLoc.Position.Y))
						{
							scrollTouchId = touchLoc.Id;
							isScrolling = true;
							scrollMoved = 0;
							scrollVel = 0;
							scrollLastTouchPos = touchLoc.Position;
						}
					}
					else if(touchLoc.State == TouchLocationState.Moved)
					{
						if(isScrolling && touchLoc.Id == scrollTouchId)
						{
							// The delta is read along the scroller's own axis.
							var scrollDelta = isVerticalScroll ? scrollLastTouchPos.Y - touchLoc.Position.Y : scrollLastTouchPos.X - touchLoc.Position.X;
							// For example, a 10 px move over 1/60 s is 600 px/s, and from a stored
							// velocity of 0 the filter gives 300 px/s.
							scrollVel += VELOCITY_FILTER * (scrollDelta / (float)gameTime.ElapsedGameTime.TotalSeconds - scrollVel);
							scrollOffset += scrollDelta;
							scrollMoved += scrollDelta;
							scrollLastTouchPos = touchLoc.Position;
						}
					}
					else if(touchLoc.State == TouchLocationState.Released)
					{
						if(touchLoc.Id == scrollTouchId)
						{
							isScrolling = false;
							scrollTouchId = -1;
						}
					}
				}
			}
			else
			{
				// With no touches at all, dragging ends even if the release was never seen.
				isScrolling = false;
				scrollTouchId = -1;
			}
			// The wheel delta is subtracted, so a positive delta moves the offset back toward the
			// start.
			scrollOffset -= game.GetScrollWheelDelta() ;
			UpdateScrollInfo(gameTime);

			base.Update (gameTime);
		}

		protected void UpdateScrollInfo(GameTime gameTime)
		{
			if(!isScrolling)
			{
				// Momentum applies only when not dragging. It decays by a fixed factor per frame,
				// so how far a flick travels depends on the frame rate.
				scrollOffset += scrollVel * (float)gameTime.ElapsedGameTime.TotalSeconds;
				scrollVel *= SCROLL_VEL_DECAY;
			}

			if(scrollOffset < MIN_SCROLL)
			{
				scrollOffset = MIN_SCROLL;
			}

			if(scrollOffset > maxScrollOffset - MIN_SCROLL)
			{
				scrollOffset = maxScrollOffset - MIN_SCROLL;
			}

			// Overscroll sets the velocity so that a quarter of the overscroll is undone each
			// frame. At offset -40 and 1/60 s this gives 600 px/s, which moves +10 on the next
			// frame. During a drag the velocity is set but not applied, so the spring starts on
			// release.
			if(scrollOffset < 0)
			{
				scrollVel = - (SCROLL_SPRING / ((float)gameTime.ElapsedGameTime.TotalSeconds)) * scrollOffset;
			}
			else if(scrollOffset > maxScrollOffset)
			{
				scrollVel = - (SCROLL_SPRING / ((float)gameTime.ElapsedGameTime.TotalSeconds)) * (scrollOffset - maxScrollOffset);
			}

			if(isVerticalScroll)
			{
				// The bar's share of the track is the visible part over the total, kept between
				// 0.2 and 1, times the track length less both margins. With height 600 and
				// maxScrollOffset 1400: 600 / 2000 = 0.3, and 0.3 × 480 = 144 px.
				scrollBarLength = MathHelper.Clamp(scrollerRect.Height / (maxScrollOffset + scrollerRect.Height), 0.2f, 1) * (scrollerRect.Height - 2 * SCROLL_BAR_MARGIN);
			}
			else
			{
				scrollBarLength = MathHelper.Clamp(scrollerRect.Width / (maxScrollOffset + scrollerRect.Width), 0.2f, 1) * (scrollerRect.Width - 2 * SCROLL_BAR_MARGIN);
			}
		}

		protected void DrawScrollBar(Color color)
		{
			if(isVerticalScroll)
			{
				// The offset is clamped to the content range, so the bar stops at its ends during
				// overscroll. Math.Max(1, …) avoids dividing by zero when there is nothing to
				// scroll.
				game.Util.DrawRectangle (batch, new Rectangle (scrollerRect.X + scrollerRect.Width - SCROLL_BAR_WIDTH * 2, 
					(int)(scrollerRect.Y + SCROLL_BAR_WIDTH + MathHelper.Clamp (scrollOffset, 0, maxScrollOffset) / Math.Max(1, maxScrollOffset) * (scrollerRect.Height - scrollBarLength - SCROLL_BAR_WIDTH * 2) + 0.5f), 
					SCROLL_BAR_WIDTH, (int)(scrollBarLength + 0.5f)), color);
			}
			else
			{
				game.Util.DrawRectangle (batch, new Rectangle ((int)(scrollerRect.X + SCROLL_BAR_MARGIN + MathHelper.Clamp (scrollOffset, 0, maxScrollOffset) / Math.Max(1, maxScrollOffset) * (scrollerRect.Width - scrollBarLength - 2 * SCROLL_BAR_MARGIN) + 0.5f), 
						scrollerRect.Y + scrollerRect.Height - SCROLL_BAR_WIDTH * 2, 
					(int)(scrollBarLength + 0.5f), SCROLL_BAR_WIDTH), color);
			}
		}
	}
}
