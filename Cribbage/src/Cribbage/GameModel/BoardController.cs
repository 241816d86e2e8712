/*
 * Draws the cribbage board and moves each player's two pegs along a table of hole positions, where
 * a score n selects entry n of that player's landscape or portrait array. The four score fields
 * decide where the pegs belong: Refresh snaps the pegs to them at once, while RefreshPlayersMoves
 * moves one peg hole by hole with chained tweens and a scale pulse. After position changes the
 * pegs are sorted by Y so Draw renders them from top to bottom. SaveSettings and LoadSettings
 * store the four scores in a dictionary, and loading ends with Refresh.
 */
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
    public class BoardController : SceneNode
    {
        /// <summary>
        /// Supplies the orientation flag and the current human and AI scores.
        /// </summary>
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

        SpriteNode player1Peg1, player1Peg2, player2Peg1, player2Peg2;

        /// <summary>
        /// Draw-order list, rebuilt from Y so that pegs lower on the screen are drawn last and
        /// overlap the ones above them.
        /// </summary>
        List<SpriteNode> pegs;

        public BoardController(GameModelUI gameModel)
        {
            this.gameModelUI = gameModel;

            // All four pegs start on the first landscape hole of their player's track, and Origin
            // sets which pixel of the texture lands on the hole.
            player1Peg1 = new SpriteNode("gamemodel/landscape/player1" ) { Position = LANDSCAPE_POS_1[0], Origin = new Vector2(12, 72) };
            player1Peg2 = new SpriteNode("gamemodel/landscape/player1" ) { Position =  LANDSCAPE_POS_1[0], Origin = new Vector2(12, 72) };
            player2Peg1 = new SpriteNode("gamemodel/landscape/player2" ) { Position = LANDSCAPE_POS_2[0], Origin = new Vector2(12, 72) };
            player2Peg2 = new SpriteNode("gamemodel/landscape/player2" ) { Position = LANDSCAPE_POS_2[0], Origin = new Vector2(12, 72) };
            pegs = new List<SpriteNode>() { player1Peg1, player1Peg2, player2Peg1, player2Peg2 };
        }

        /// <summary>
        /// Resets only the scores; the pegs stay where they are until the next Refresh or move.
        /// </summary>
        public void Clear()
        {
            player1Score1 = player1Score2 = player2Score1 = player2Score2 = 0;
        }

        public void Refresh()
        {
            // Each score is used directly as an array index, so it must lie within the position
            // array for the current orientation.
            player1Peg1.Position = gameModelUI.IsLandscape ? LANDSCAPE_POS_1[player1Score1] : PORTRAIT_POS_1[player1Score1];
            player1Peg2.Position = gameModelUI.IsLandscape ? LANDSCAPE_POS_1[player1Score2] : PORTRAIT_POS_1[player1Score2];
            player2Peg1.Position = gameModelUI.IsLandscape ? LANDSCAPE_POS_2[player2Score1] : PORTRAIT_POS_2[player2Score1];
            player2Peg2.Position = gameModelUI.IsLandscape ? LANDSCAPE_POS_2[player2Score2] : PORTRAIT_POS_2[player2Score2];

            pegs = pegs.OrderBy(s => s.Y).ToList();

            // After a snap every peg is drawn at 0.75 scale, and the pulse in RefreshPlayersMoves
            // grows from the peg's current scale by 0.5 and then returns to it.
            player1Peg2.Scale = player1Peg1.Scale = player2Peg1.Scale = player2Peg2.Scale = new Vector2(0.75f);
        }

        public override void Update(TimeSpan gameTime)
        {
            base.Update(gameTime);

            // Sorted again each frame because running move tweens change Y between the explicit
            // sorts.
            pegs = pegs.OrderBy(s => s.Y).ToList();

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

            // Rotation is reset to zero before every landscape draw, while the portrait path
            // leaves it as it is.
            player1Peg2.Rotation = player1Peg1.Rotation = player2Peg1.Rotation = player2Peg2.Rotation = MathHelper.ToRadians(0.0f);
            foreach (var peg in pegs)
            {
                peg.Draw(batch);
            }
        }

        public void DrawPortrait(DraronorSpriteBatch batch)
        {
            batch.DrawAssetCentered(AssetHelper.GetTexture(CribbageGame.CurrentTheme.CurrentBoard), new Vector2(848, 995), Color.White);
            // Portrait holes use the same texture as landscape but draw at 0.55 scale instead of
            // 0.75.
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

            foreach (var peg in pegs)
            {
                peg.Draw(batch);
            }
        }

        /// <summary>
        /// playerIndex 0 moves a human peg and 1 moves an AI peg, after the score is clamped to the
        /// range 0 to GameConst.WINNING_SCORE. Nothing moves when the score equals either peg's
        /// score. Peg 1 moves only when it is below the new score and trails peg 2; in every other
        /// case peg 2 moves. Example: with both pegs at 0, a score of 5 moves peg 2 because 0 &gt;
        /// 0 is false, and a later score of 9 moves peg 1 from 0 to 9, past peg 2.
        /// </summary>
        public void RefreshPlayersMoves(int playerIndex)
        {
            int humanScore = MathHelper.Clamp(gameModelUI.HumanScore, 0, GameConst.WINNING_SCORE);
            int aiScore = MathHelper.Clamp(gameModelUI.AIScore, 0, GameConst.WINNING_SCORE);

            if (playerIndex == 0 && humanScore != player1Score1 && humanScore != player1Score2)
            {
                if (player1Score1 < humanScore && player1Score2 > player1Score1)
                {
                    var path = GetPositions(player1Score1, humanScore, gameModelUI.IsLandscape ? LANDSCAPE_POS_1 : PORTRAIT_POS_1);
                    MoveTo(player1Peg1, 0, path);

                    player1Score1 = humanScore;
                    // The walk takes path.Length * 0.15 seconds, so the peg grows for half of that
                    // time and the delayed tween shrinks it back. A path of 10 holes gives 1.5 s
                    // of movement and two 0.75 s scale tweens.
                    float duration = path.Length * 0.15f / 2.0f;
                    var scale = player1Peg1.Scale;
                    Tweener.Scale(player1Peg1, scale + new Vector2(0.5f), duration);
                    Tweener.Scale(player1Peg1, scale, duration).SetDelay(duration);
                }
                else
                {
                    var path = GetPositions(player1Score2, humanScore, gameModelUI.IsLandscape ? LANDSCAPE_POS_1 : PORTRAIT_POS_1);
                    MoveTo(player1Peg2, 0, path);

                    player1Score2 = humanScore;
                    float duration = path.Length * 0.15f / 2.0f;
                    var scale = player1Peg2.Scale;
                    Tweener.Scale(player1Peg2, scale + new Vector2(0.5f), duration);
                    Tweener.Scale(player1Peg2, scale, duration).SetDelay(duration);
                }
            }

            if (playerIndex == 1 && aiScore != player2Score1 && aiScore != player2Score2)
            {
                if (player2Score1 < aiScore && player2Score2 > player2Score1)
                {
                    var path = GetPositions(player2Score1, aiScore, gameModelUI.IsLandscape ? LANDSCAPE_POS_2 : PORTRAIT_POS_2);
                    MoveTo(player2Peg1, 0, path);

                    player2Score1 = aiScore;
                    float duration = path.Length * 0.15f / 2.0f;
                    var scale = player2Peg1.Scale;
                    Tweener.Scale(player2Peg1, scale + new Vector2(0.5f), duration);
                    Tweener.Scale(player2Peg1, scale, duration).SetDelay(duration);
                }
                else
                {
                    var path = GetPositions(player2Score2, aiScore, gameModelUI.IsLandscape ? LANDSCAPE_POS_2 : PORTRAIT_POS_2);
                    MoveTo(player2Peg2, 0, path);

                    player2Score2 = aiScore;
                    float duration = path.Length * 0.15f / 2.0f;
                    var scale = player2Peg2.Scale;
                    Tweener.Scale(player2Peg2, scale + new Vector2(0.5f), duration);
                    Tweener.Scale(player2Peg2, scale, duration).SetDelay(duration);
                }
            }

            pegs = pegs.OrderBy(s => s.Y).ToList();
        }

        /// <summary>
        /// Both ends are included, so going from 0 to 9 yields 10 positions with the peg's current
        /// hole first. When startScore is greater than endScore the result is empty, no tween runs,
        /// and the pulse duration is 0.
        /// </summary>
        private Vector2[] GetPositions(int startScore, int endScore, Vector2[] allPositions)
        {
            var positions = new List<Vector2>();
            for (int i = startScore; i <= endScore; i++)
            {
                positions.Add(allPositions[i]);
            }
            return positions.ToArray();
        }

        /// <summary>
        /// Walks the waypoints with one 0.15 s tween each, starting the next tween from the
        /// completion callback of the previous one. The recursion stops once index reaches the
        /// array length, and an empty array does nothing.
        /// </summary>
        private void MoveTo(SpriteNode sprite, int index, params Vector2[] waypoints)
        {
            if (index < waypoints.Length)
            {
                Tweener.Move(sprite, waypoints[index], 0.15f).SetOnComplete(() =>
                    {
                        MoveTo(sprite, index + 1, waypoints);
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
        /// Each key is read with the dictionary indexer, so a missing key throws
        /// KeyNotFoundException. Convert.ToInt32 accepts whichever boxed numeric type the stored
        /// value has.
        /// </summary>
        public void LoadSettings(Dictionary<string, object> dict)
        {
            player1Score1 = Convert.ToInt32(dict["player1Score1"]);
            player2Score1 = Convert.ToInt32(dict["player2Score1"]);
            player1Score2 = Convert.ToInt32(dict["player1Score2"]);
            player2Score2 = Convert.ToInt32(dict["player2Score2"]);
            // The pegs jump straight to the loaded holes without animation.
            Refresh();
        }
    }
}
