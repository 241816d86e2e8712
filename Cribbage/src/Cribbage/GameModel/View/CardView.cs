/*
 * Shows one playing card as a sprite. Face up, it uses a face-sheet cell picked by rank and suit;
 * face down, it uses a back-sheet cell picked by the back chosen in app settings. The resolution
 * is whatever CribbageGame.Use2xCardAssets selects. Refresh switches sides at once, FlipCard and
 * FlipBackCard squeeze the width to zero, switch IsFlipped at the midpoint and widen again, and
 * Move and MoveUpAndDown tween the position. Each Draw rebuilds Name, Origin and SourceRectangle
 * from IsFlipped through SetCardName or SetBackName, so those two methods decide what is drawn.
 * Draw also gathers per-texture diagnostics in static fields shared by every card and sends them
 * through DraronorEventLogger at most three times.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using GameCore;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using MonoStrap.MonoStrap.UI;
using MonoStrap.MonoStrap.UI.View;
using Draronor;

namespace Cribbage.GameModel.View
{
    public class CardView : SpriteNode
    {
        /// <summary>
        /// Keyed by texture name, holding the first three Draw traces per name; shared by all cards
        /// and never cleared, so each dump repeats earlier ones.
        /// </summary>
        static Dictionary<string, List<string>> records = new Dictionary<string, List<string>>();
        /// <summary>
        /// One buffer for all cards: Draw resets it, then the name setters and the texture check
        /// append to it.
        /// </summary>
        static string currentTrace = "";
        static int sendCount = 0;

        public Card Card;

        /// <summary>
        /// Cell size on the 1x face sheet; SetCardName doubles both at 2x.
        /// </summary>
        public const int CardWidth = 150;
        public const int CardHeight = 200;

        public bool IsFlipped = false;

        public Tween MoveTween;
        public Tween FlipTween;

        public int CardIndex;

        /// <summary>
        /// Tweens are cleared only in their last callback, so a flip counts as running for its
        /// whole delay + 0.4 s.
        /// </summary>
        public bool AnimationsDone { get { return MoveTween == null && FlipTween == null; } }
        static float time = 0f;

        /// <summary>
        /// Started by the first Draw of any card and restarted at each dump, keeping dumps over
        /// 8000 ms apart.
        /// </summary>
        static Stopwatch sendStopwatch = new Stopwatch(); 

        /// <summary>
        /// A new card ends face down, since Refresh runs last with its default argument.
        /// </summary>
        public CardView(Card card) : base(string.Empty)
        {
            Card = card;
            SourceRectangle = new Rectangle(Card.Rank.Index * CardWidth,
                Card.Suit.Index * CardHeight,
                CardWidth, CardHeight);
            SetCardName();

            Refresh();
        }

        public void Refresh(bool isFaceDown = true)
        {
            if(isFaceDown)
            {
                var backIndex = GameTheme.BACK_CARD_MAP[AppSettingsManager.AppSettings.SelectedBackCardIndex];

                if(CribbageGame.Use2xCardAssets)
                {
                    Name = "cards/back_hi";
                    // Backs sit in a grid 3 cells wide: with backIndex 4, x = 298 * 1 = 298 and
                    // y = 396 * 1 = 396.
                    SourceRectangle = new Rectangle(298 * (backIndex % 3),
                        396 * (backIndex / 3),
                        298, 396);
                    Origin = new Vector2(149, 198);
                    Scale = new Vector2(.5f);
                }
                else
                {
                    var width = 149;
                    var height = 198;
                    Name = "cards/back_low";
                    SourceRectangle = new Rectangle(width * (backIndex % 3),
                        height * (backIndex / 3),
                        width, height);
                    Origin = new Vector2(width / 2f, height / 2f);
                    Scale = new Vector2(1);
                }

                IsFlipped = false;
            }
            else
            {
                // This runs while IsFlipped still holds the old side, so its Origin follows that
                // side; Origin is set again below.
                SetCardName();

                IsFlipped = true;
                SourceRectangle = new Rectangle(Card.Rank.Index * CardWidth,
                    Card.Suit.Index * CardHeight,
                    CardWidth, CardHeight);

                if (CribbageGame.Use2xCardAssets)
                {
                    Origin = new Vector2(150, 200);
                    Scale = new Vector2(.5f);
                }
                else
                {
                    Origin = new Vector2(75, 100);
                    Scale = new Vector2(1);
                }
            }
        }

        public void Move(Vector2 vector, float duration, float delay = 0,
            Action onFinished = null)
        {
            MoveTween = Tweener.Move(this, vector, duration);
            MoveTween.SetTweenType(TweenType.EaseOutQuad);
            MoveTween.SetDelay(delay);
            // MoveTween is cleared before onFinished runs, so the callback can start another move
            // and that move stays tracked.
            MoveTween.SetOnComplete(() =>
                {
                    MoveTween = null;

                    if (onFinished != null)
                    {
                        onFinished();
                    }
                });

        }

        public void MoveUpAndDown(Vector2 offset, float duration, float delay = 0, Action onComplete = null)
        {
            // The out leg targets Position + offset at call time: from (100, 300) with offset (0,
            // -20) the card goes to (100, 280).
            MoveTween = Tweener.Move(this, Position + offset, duration);
            MoveTween.SetTweenType(TweenType.EaseOutQuad);
            MoveTween.SetDelay(delay);
            MoveTween.SetOnComplete(() =>
            {
                // onComplete fires at the far point, and a tween it stores in MoveTween is
                // replaced by the return tween's reference right after.
                if (onComplete != null)
                {
                    onComplete();
                }       

                // The return leg has no delay and targets Position - offset at that moment, here
                // (100, 280) - (0, -20) = (100, 300).
                MoveTween = Tweener.Move(this, Position - offset, duration);
                MoveTween.SetTweenType(TweenType.EaseOutQuad);
                MoveTween.SetOnComplete(() =>
                {
                    MoveTween = null;
                });

            });
        }

        public void FlipCard(float delay = 0)
        {
            // IsFlipped changes only at the midpoint, so a second call during the first half of a
            // flip passes this check again.
            if (!IsFlipped)
            {
                var width = Scale.X;
                // Y goes to the base scale, 0.5 at 2x or 1 otherwise, while X shrinks to zero over
                // 0.2 s.
                FlipTween = Tweener.Scale(this, CribbageGame.Use2xCardAssets ? new Vector2(0, .5f) :new Vector2(0, 1), .2f);
                FlipTween.SetDelay(delay);
                FlipTween.SetOnComplete(() =>
                {
                    FlipTween = Tweener.Scale(this, new Vector2(width, Scale.Y), .2f);
                    // FlipTween is cleared once the card has widened again, so AnimationsDone
                    // stays false until then.
                    FlipTween.SetOnComplete(() =>
                    {
                        FlipTween = null;
                    });

                    // The next Draw sees IsFlipped and calls SetCardName, which swaps Name to the
                    // face sheet; this callback leaves Name unchanged.
                    IsFlipped = true;

                    SourceRectangle = new Rectangle(Card.Rank.Index * CardWidth,
                                 Card.Suit.Index * CardHeight,
                                 CardWidth, CardHeight);
                });
            }
        }


        public void FlipBackCard(float delay = 0)
        {
            if (IsFlipped)
            {
                var width = Scale.X;
                FlipTween = Tweener.Scale(this, new Vector2(0, Scale.Y), .2f);
                FlipTween.SetDelay(delay);
                FlipTween.SetOnComplete(() =>
                {
                    FlipTween = Tweener.Scale(this, new Vector2(width, Scale.Y), .2f);
                    FlipTween.SetOnComplete(() =>
                    {
                        FlipTween = null;
                    });

                    IsFlipped = false;

                    var backIndex = GameTheme.BACK_CARD_MAP[AppSettingsManager.AppSettings.SelectedBackCardIndex];

                    SourceRectangle = CribbageGame.Use2xCardAssets ? 
                        new Rectangle(298 * (backIndex % 3), 396 * (backIndex / 3),
                                     298, 396) : new Rectangle(149 * (backIndex % 3), 198 * (backIndex / 3),
                                                             149, 198);
                });
            }
        }

        public override void Draw(DraronorSpriteBatch batch)
        {
            currentTrace = "<br/> ###";

            // Rebuilding these every frame overrides what Refresh and the flip callbacks set,
            // apart from Scale.
            if (IsFlipped)
            {
                // SetCardName and SetBackName also append their results to currentTrace for the log.
                SetCardName();
            }
            else
            {
                SetBackName();
            }

            // Looked up only for the trace; it is not passed to base.Draw.
            var texture = AssetHelper.GetTexture(Name);

            if(texture == null)
            {
                currentTrace += " | Tex NULL. ";
            }
            else
            {
                currentTrace += "| Tex: " + texture.Bounds + ", " + (texture.Name != null ? texture.Name : "null name") + ", disposed: " + texture.IsDisposed + ", levelCount: " + texture.LevelCount + ", size: " + texture.Width + " x " + texture.Height;
            }

            base.Draw(batch);

            // A null or empty Name is grouped under one fixed key.
            var key = Name;
            if (key == null || key.Length < 1)
            {
                key = "NULL Name";
            }

            List<string> keyRecords = null;
            if (records.ContainsKey(key))
            {
                keyRecords = records[key];
            }
            if (keyRecords == null)
            {
                keyRecords = new List<string>();
            }
            // Only the first three traces per key are kept; later frames for that key add nothing.
            if (keyRecords.Count < 3)
            {
                keyRecords.Add(currentTrace);
            }

            records[key] = keyRecords;

            if (!sendStopwatch.IsRunning)
            {
                sendStopwatch.Start();
            }

            // The first dump goes out no earlier than 8 s after the first Draw, and each holds
            // every key recorded so far.
            if (sendStopwatch.ElapsedMilliseconds > 8000 && sendCount < 3)
            {
                sendStopwatch.Restart();

                ++sendCount;

                var dump = new StringBuilder();
                foreach (var recordKey in records.Keys)
                {
                    dump.Append(" <br/> Key: " + recordKey + ", val: ");

                    var recordList = records[recordKey];
                    if (recordList == null)
                    {
                        dump.Append("Null list");
                    }
                    else
                    {
                        foreach (var record in recordList)
                        {
                            dump.Append(" <br/> List item: " + record);
                        }
                    }
                }
                DraronorEventLogger.LogAsync("black card bug", dump.ToString(), false);
            }
        }

        public void SetCardName()
        {
            var sizeFactor = CribbageGame.Use2xCardAssets ? 2 : 1;
            var firstRankOnSheet = 0;

            if (sizeFactor == 2)
            {
                // 2x faces are split across three sheets: ranks 0-5, 6-9 and 10 and up.
                // firstRankOnSheet is the first rank on each sheet, so columns restart at 0. Rank
                // 7 gives column 1, so x = 1 * 150 * 2 = 300.
                if (Card.Rank.Index < 6)
                {
                    Name = "cards/cards_0_240a";
                    firstRankOnSheet = 0;
                }
                else if (Card.Rank.Index < 10)
                {
                    Name = "cards/cards_0_240b";
                    firstRankOnSheet = 6;
                }
                else
                {
                    Name = "cards/cards_0_240c";
                    firstRankOnSheet = 10;
                }
            }
            else
            {
                Name = "cards/cards_0_120";
            }

            // Draw calls this only when IsFlipped is true, so faces it draws at 2x use (150, 200),
            // the centre of a 300 x 400 cell.
            if (CribbageGame.Use2xCardAssets && IsFlipped)
            {
                Origin = new Vector2(150, 200);
            }
            else
            {
                Origin = new Vector2(75, 100);
            }

            // At 2x, rank 3 and suit 2 on sheet a give x = 900, y = 800 and a 300 x 400 cell.
            SourceRectangle = new Rectangle((Card.Rank.Index - firstRankOnSheet) * CardWidth * sizeFactor,
                Card.Suit.Index * CardHeight * sizeFactor,
                CardWidth * sizeFactor,
                CardHeight * sizeFactor);

            currentTrace += "SetCardName | " + (Name != null ? Name : "null") + " - " + Origin.ToString() + " - " + SourceRectangle.ToString() + ". ";
        }

        public void SetBackName()
        {
            var backIndex = GameTheme.BACK_CARD_MAP[AppSettingsManager.AppSettings.SelectedBackCardIndex];
            // At 2x back cells shift down 6 pixels, or 5 when backIndex is above 5; the 1x branch
            // resets the shift to 0.
            var offset = 6;

            if (backIndex > 5)
            {
                offset = 5;
            }

            if (CribbageGame.Use2xCardAssets)
            {
                Name = "cards/back_hi";
                // backIndex 7 gives x = 298 * 1 = 298 and y = 396 * 2 + 5 = 797.
                SourceRectangle = new Rectangle(298 * (backIndex % 3), 396 * (backIndex / 3) + offset,
                                 298, 396);
                Origin = new Vector2(149, 198);
            }
            else
            {
                offset = 0;
                Name = "cards/back_low";
                // 1x cells are 148 wide and start 1 pixel in: backIndex 4 gives x = 149, y = 198.
                // Draw calls this every frame, so these cells, not Refresh's, are drawn.
                SourceRectangle = new Rectangle(148 * (backIndex % 3) + 1, 198 * (backIndex / 3) + offset,
                                148, 198);
                Origin = new Vector2(74.5f, 99);
            }

            currentTrace += "|SetBackName " + (Name != null ? Name : "null") + " - " + Origin.ToString() + " - " + SourceRectangle.ToString() + ". ";
        }
    }
}
