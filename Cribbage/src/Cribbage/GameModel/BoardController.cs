using System;
using System.Collections.Generic;
using System.Linq;
using GameCore;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using MonoStrap.MonoStrap.Extension;
using MonoStrap.MonoStrap.UI;
using MonoStrap.MonoStrap.UI.View;
using Newtonsoft.Json;
using Draronor;
using Cribbage.Common.GameModel;

namespace Cribbage.GameModel
{
    /// <summary>
    /// Draws the cribbage board and moves two pegs per player; each peg index is a score, so the
    /// position arrays must hold at least 122 entries (0..121).
    /// </summary>
    public class BoardController : SceneNode
    {
        GameModelUI gameModelUI;
        private Vector2[] LANDSCAPE_POS_1 { get { return BoardHelpers.LANDSCAPE_POS_1; } }

        private Vector2[] LANDSCAPE_POS_2 { get { return BoardHelpers.LANDSCAPE_POS_2; } }

        private Vector2[] PORTRAIT_POS_1 { get { return BoardHelpers.PORTRAIT_POS_1; } }

        private Vector2[] PORTRAIT_POS_2 { get { return BoardHelpers.PORTRAIT_POS_2; } }

        private Vector2 offset = Vector2.Zero;

        public int player1Score1;
        public int player2Score1;
        public int player1Score2;
        public int player2Score2;

        SpriteNode player11, player12, player21, player22;

        List<SpriteNode> playerList;

        public BoardController(GameModelUI gameModel)
        {
            this.gameModelUI = gameModel;

            player11 = new SpriteNode("gamemodel/landscape/player1" ) { Position = LANDSCAPE_POS_1[0], Origin = new Vector2(12, 72) };
            player12 = new SpriteNode("gamemodel/landscape/player1" ) { Position =  LANDSCAPE_POS_1[0], Origin = new Vector2(12, 72) };
            player21 = new SpriteNode("gamemodel/landscape/player2" ) { Position = LANDSCAPE_POS_2[0], Origin = new Vector2(12, 72) };
            player22 = new SpriteNode("gamemodel/landscape/player2" ) { Position = LANDSCAPE_POS_2[0], Origin = new Vector2(12, 72) };
            playerList = new List<SpriteNode>() { player11, player12, player21, player22 };
        }

        public void Clear()
        {
            player1Score1 = player1Score2 = player2Score1 = player2Score2 = 0;
        }

        public void Refresh()
        {
            // Scores index the position arrays directly; a loaded score outside the array length
            // throws here.
            player11.Position = gameModelUI.IsLandscape ? LANDSCAPE_POS_1[player1Score1] : PORTRAIT_POS_1[player1Score1];
            player12.Position = gameModelUI.IsLandscape ? LANDSCAPE_POS_1[player1Score2] : PORTRAIT_POS_1[player1Score2];
            player21.Position = gameModelUI.IsLandscape ? LANDSCAPE_POS_2[player2Score1] : PORTRAIT_POS_2[player2Score1];
            player22.Position = gameModelUI.IsLandscape ? LANDSCAPE_POS_2[player2Score2] : PORTRAIT_POS_2[player2Score2];

            // Pegs are drawn in order of Y so lower ones overlap higher ones; the order is
            // re-sorted whenever positions change.
            playerList = playerList.OrderBy(s => s.Y).ToList();

            player12.Scale = player11.Scale = player21.Scale = player22.Scale = new Vector2(0.75f);
        }

        public override void Update(TimeSpan gameTime)
        {
            base.Update(gameTime);

            playerList = playerList.OrderBy(s => s.Y).ToList();

        }
        public override void Draw(DraronorSpriteBatch batch)
        {
            base.Draw(batch);

            if (gameModelUI.IsLandscape)
            {
                DrawLandscape(batch);
            }
            else
            {
                DrawPortrait(batch);
            }

        }

        public void DrawLandscape(DraronorSpriteBatch batch)
        {
            batch.DrawAssetCentered(AssetHelper.GetTexture(CribbageGame.CurrentTheme.CurrentBoard), new Vector2(1450, 532), Color.White);
            
            foreach (var pos in LANDSCAPE_POS_1)
            {
                batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/boardcircle"),
                                                pos + offset,
                                                Color.White, 0.75f);
            }
            foreach (var pos in LANDSCAPE_POS_2)
            {
                batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/boardcircle"),
                                                pos + offset,
                                                Color.White, 0.75f);
            }

            // Landscape pegs are drawn upright; portrait keeps whatever rotation the sprites
            // already have.
            player12.Rotation = player11.Rotation = player21.Rotation = player22.Rotation = MathHelper.ToRadians(0.0f);
            foreach (var pl in playerList)
            {
                pl.Draw(batch);
            }
        }

        public void DrawPortrait(DraronorSpriteBatch batch)
        {
            batch.DrawAssetCentered(AssetHelper.GetTexture(CribbageGame.CurrentTheme.CurrentBoard), new Vector2(848, 995), Color.White);
            foreach (var pos in PORTRAIT_POS_1)
            {
                batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/boardcircle"),
                                                pos,
                                                Color.White, 0.55f);
            }
            foreach (var pos in PORTRAIT_POS_2)
            {
                batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/landscape/boardcircle"),
                                                pos,
                                                Color.White, 0.55f);
            }

            foreach (var pl in playerList)
            {
                pl.Draw(batch);
            }
        }

        /// <summary>
        /// Advances one peg of the given player to the new score, leapfrogging the other peg as in
        /// cribbage pegging.
        /// </summary>
        public void RefreshPlayersMoves(int playerIndex)
        {
            // Scores are clamped to 0..121 so they stay valid indices into the hole arrays.
            int tmpScore1 = MathHelper.Clamp(gameModelUI.HumanScore, 0, 121);
            int tmpScore2 = MathHelper.Clamp(gameModelUI.AIScore, 0, 121);

            // Nothing moves when a peg already sits on the new score, which also prevents
            // re-triggering the same move.
            if (playerIndex == 0 && tmpScore1 != player1Score1 && tmpScore1 != player1Score2)
            {
                // The rear peg moves: peg 1 jumps when it is behind peg 2; otherwise peg 2 is the
                // rear one.
                if (player1Score1 < tmpScore1 && player1Score2 > player1Score1)
                {
                    var arr = GetPositions(player1Score1, tmpScore1, gameModelUI.IsLandscape ? LANDSCAPE_POS_1 : PORTRAIT_POS_1);
                    MoveTo(player11, 0, arr);

                    player1Score1 = tmpScore1;
                    // Each hole takes 0.15 s; the peg grows for the first half of the trip and
                    // shrinks back in the second. Example: 5 holes give 0.75 s total, 0.375 s per
                    // half.
                    float duration = (float)arr.Length * 0.15f / 2.0f;
                    var scale = player11.Scale;
                    Tweener.Scale(player11, scale + new Vector2(0.5f), duration);
                    Tweener.Scale(player11, scale, duration).SetDelay(duration);
                }
                else
                {
                    var arr = GetPositions(player1Score2, tmpScore1, gameModelUI.IsLandscape ? LANDSCAPE_POS_1 : PORTRAIT_POS_1);
                    MoveTo(player12, 0, arr);

                    player1Score2 = tmpScore1;
                    float duration = (float)arr.Length * 0.15f / 2.0f;
                    var scale = player12.Scale;
                    Tweener.Scale(player12, scale + new Vector2(0.5f), duration);
                    Tweener.Scale(player12, scale, duration).SetDelay(duration);
                }
            }

            if (playerIndex == 1 && tmpScore2 != player2Score1 && tmpScore2 != player2Score2)
            {
                if (player2Score1 < tmpScore2 && player2Score2 > player2Score1)
                {
                    var arr = GetPositions(player2Score1, tmpScore2, gameModelUI.IsLandscape ? LANDSCAPE_POS_2 : PORTRAIT_POS_2);
                    MoveTo(player21, 0, arr);

                    player2Score1 = tmpScore2;
                    float duration = (float)arr.Length * 0.15f / 2.0f;
                    var scale = player21.Scale;
                    Tweener.Scale(player21, scale + new Vector2(0.5f), duration);
                    Tweener.Scale(player21, scale, duration).SetDelay(duration);
                }
                else
                {
                    var arr = GetPositions(player2Score2, tmpScore2, gameModelUI.IsLandscape ? LANDSCAPE_POS_2 : PORTRAIT_POS_2);
                    MoveTo(player22, 0, arr);

                    player2Score2 = tmpScore2;
                    float duration = (float)arr.Length * 0.15f / 2.0f;
                    var scale = player22.Scale;
                    Tweener.Scale(player22, scale + new Vector2(0.5f), duration);
                    Tweener.Scale(player22, scale, duration).SetDelay(duration);
                }
            }

            playerList = playerList.OrderBy(s => s.Y).ToList();
        }

        /// <summary>
        /// Returns every hole from startScore to endScore inclusive; the start hole is included, so
        /// the first step is a zero-distance move.
        /// </summary>
        private Vector2[] GetPositions(int startScore, int endScore, Vector2[] allPositions)
        {
            var lst = new List<Vector2>();
            for (int i = startScore; i <= endScore; i++)
            {
                lst.Add(allPositions[i]);
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Chains 0.15 s tweens one hole at a time by recursing from each completion callback until
        /// the waypoints run out.
        /// </summary>
        private void MoveTo(SpriteNode sprite, int index, params Vector2[] wtps)
        {
            if (index < wtps.Length)
            {
                Tweener.Move(sprite, wtps[index], 0.15f).SetOnComplete(() =>
                    {
                        MoveTo(sprite, index + 1, wtps);
                    });
            }
        }

        public void SaveSettings(Dictionary<string, object> dict)
        {
            dict["player1Score1"] = player1Score1;
            dict["player2Score1"] = player2Score1;
            dict["player1Score2"] = player1Score2;
            dict["player2Score2"] = player2Score2;
        }
        /// <summary>
        /// Throws if any of the four keys is missing; positions are applied immediately with no
        /// animation.
        /// </summary>
        public void LoadSettings(Dictionary<string, object> dict)
        {
            player1Score1 = Convert.ToInt32(dict["player1Score1"]);
            player2Score1 = Convert.ToInt32(dict["player2Score1"]);
            player1Score2 = Convert.ToInt32(dict["player1Score2"]);
            player2Score2 = Convert.ToInt32(dict["player2Score2"]);
            Refresh();
        }
    }
}
