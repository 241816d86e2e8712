/*
 * Builds and draws the scrollable list for the game-over dialog. Show turns the three hands'
 * results into rows of caption and score. Update turns wheel and touch drag into a scroll offset,
 * kept between zero and the overflow. Draw lays the rows out at fixed 100-pixel steps inside a
 * clipped area, and adds a scroll bar only when the rows overflow. Until Show has filled the rows,
 * Draw shows the no-points caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameCore;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using MonoStrap.MonoStrap.UI;
using Draronor;

namespace Cribbage.Screens.Dialogs
{
    /// <summary>
    /// Whose cards the stats overlay shows.
    /// </summary>
    public enum Hand
    {
        Player,
        Crib,
        Oponent,
    }

    /// <summary>
    /// Overview summarises the hand, and Scoring breaks the points down.
    /// </summary>
    public enum ShowMode
    {
        Overview,
        Scoring,
    }

    /// <summary>
    /// The list in the game-over dialog: the points of each hand (overview), or each combination
    /// one hand scored with its cards (scoring). Rows that do not fit scroll by drag or wheel.
    /// </summary>
    public class HandStatsOverlay
    {
        /// <summary>
        /// The step between rows, in pixels. The scroll limit, the wheel step and each row's place
        /// in Draw all derive from it.
        /// </summary>
        const int ROW_HEIGHT = 100;

        readonly DraronorGame game;
        readonly Rectangle area;
        readonly Func<MoveResult, string> describe;
        /// <summary>
        /// Each row holds its caption text and the score drawn on its right.
        /// </summary>
        readonly List<Tuple<string, int>> rows = new List<Tuple<string, int>>();
        /// <summary>
        /// How many pixels the list is shifted up. Update keeps it between 0 and MaxScroll.
        /// </summary>
        float scroll;
        /// <summary>
        /// The touch Y seen on the last update of a drag, or null when no drag is active.
        /// </summary>
        float? dragY;

        public HandStatsOverlay(DraronorGame game, Rectangle area, Func<MoveResult, string> describe)
        {
            this.game = game;
            this.area = area;
            this.describe = describe;
        }

        /// <summary>
        /// Fills the list from the top: in the overview one row per hand (cribCaption names the
        /// crib's), in scoring one row per result of the given hand.
        /// </summary>
        public void Show(ShowMode mode, Hand hand, List<MoveResult> player, List<MoveResult> crib, List<MoveResult> oponent, string cribCaption)
        {
            rows.Clear();
            // Scroll is reset so a newly shown list starts at its top.
            scroll = 0;
            if (mode == ShowMode.Overview)
            {
                rows.Add(Tuple.Create(game.GetResourceString("GameOverDialog/PlayerHand"), player.Sum(s => s.Score)));
                rows.Add(Tuple.Create(cribCaption, crib.Sum(s => s.Score)));
                rows.Add(Tuple.Create(game.GetResourceString("GameOverDialog/OponentHand"), oponent.Sum(s => s.Score)));
                return;
            }
            // Any hand that is neither Player nor Crib falls through to the opponent's results.
            foreach (var result in hand == Hand.Player ? player : hand == Hand.Crib ? crib : oponent)
            {
                // Lists the cards that made up this score as rank and suit names, separated by
                // commas.
                var cards = string.Join(", ", result.ScoreCards.Cards.Select(s => s.Rank.Name + " " + s.Suit.Name));
                rows.Add(Tuple.Create(describe(result) + ": " + cards, result.Score));
            }
        }

        float MaxScroll
        {
            // Gives 0 when all rows fit. For example, 5 rows in an area 300 high give 500 - 300 =
            // 200.
            get { return Math.Max(0, rows.Count * ROW_HEIGHT - area.Height); }
        }

        public void Update(TouchCollection touches, int wheelDelta)
        {
            // One wheel notch (delta 120) moves half a row, which is 50 pixels. A positive delta
            // scrolls toward the top.
            scroll -= wheelDelta / 120f * ROW_HEIGHT / 2f;
            if (touches.Count > 0)
            {
                var touch = touches[0];
                // A drag starts only on a press inside the area. A touch that began outside the
                // area never scrolls the list.
                if (touch.State == TouchLocationState.Pressed && area.Contains(touch.Position))
                {
                    dragY = touch.Position.Y;
                }
                else if (dragY.HasValue)
                {
                    // Moving the finger up raises scroll, so the content follows the finger. Going
                    // from 400 to 350 adds 50.
                    scroll += dragY.Value - touch.Position.Y;
                    // Release ends the drag. Otherwise the current Y becomes the reference for the
                    // next update's delta.
                    dragY = touch.State == TouchLocationState.Released ? (float?)null : touch.Position.Y;
                }
            }
            // Clamped once after both inputs are applied, so neither can scroll past the first or
            // last row.
            scroll = MathHelper.Clamp(scroll, 0, MaxScroll);
        }

        public void Draw(DraronorSpriteBatch batch)
        {
            var font = AssetHelper.GetBMFont("fonts/fradm40white");
            batch.StartClipping(area);
            for (int i = 0; i < rows.Count; i++)
            {
                // Row i is centred half a row below its top edge and shifted up by scroll.
                // Clipping cuts off rows outside the area.
                var center = new Vector2(area.Center.X, area.Top + ROW_HEIGHT * i + ROW_HEIGHT / 2f - scroll);
                batch.DrawAssetCentered(AssetHelper.GetTexture("gameover/infoholder"), center, Color.White);
                // The caption box leaves 130 pixels on the right for the score and is 70 high
                // around the row centre.
                batch.DrawWrappedString(rows[i].Item1, new Rectangle(area.Left + 30, (int)center.Y - 35, area.Width - 170, 70),
                    FontMode.LeftJustify, VerticalAlign.Center, Color.White, true, font);
                batch.DrawWrappedString(rows[i].Item2.ToString(), new Rectangle(area.Right - 130, (int)center.Y - 35, 100, 70),
                    FontMode.Center, VerticalAlign.Center, new Color(255, 237, 0), false, font);
            }
            // An empty list, such as a hand with no scoring results, shows the no-points caption
            // in the first row's place.
            if (rows.Count == 0)
            {
                batch.DrawWrappedString(game.GetResourceString("GameOverDialog/NoPoints"), new Rectangle(area.Left, area.Top, area.Width, ROW_HEIGHT),
                    FontMode.Center, VerticalAlign.Center, Color.White, false, font);
            }
            batch.StopClipping();

            if (MaxScroll > 0)
            {
                var bar = new Vector2(area.Right + 30, area.Center.Y);
                batch.DrawAssetCentered(AssetHelper.GetTexture("gameover/scrollbackground"), bar, Color.White);
                // The thumb travels 190 pixels. Scroll 0 puts it 95 above the bar's centre, and
                // MaxScroll puts it 95 below.
                batch.DrawAssetCentered(AssetHelper.GetTexture("gameover/scroll"), bar + new Vector2(0, (scroll / MaxScroll - 0.5f) * 190), Color.White);
            }
        }
    }
}
