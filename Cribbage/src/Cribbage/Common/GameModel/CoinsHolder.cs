/*
 * Draws a round-score badge made of an overlay texture, a coin icon to its left and a label
 * showing the score, all placed from the node's Position plus DrawModeOffset. Initialize must run
 * before Draw because it creates the label, and MoveTo slides the node with a one-second tween.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using MonoStrap.MonoStrap.Extension;
using MonoStrap.MonoStrap.UI;
using MonoStrap.MonoStrap.UI.View;
using Newtonsoft.Json;
using Draronor;
using Cribbage.Common.GameModel;

namespace Cribbage.Common.GameModel
{
	public class CoinsHolder : SceneNode
    {
        public SceneLabel RoundScoreNode;
        public Tween MoveTween;

        public void Initialize()
        {
            RoundScoreNode = new SceneLabel("0", new Vector2(1460, 130), new Rectangle(0, 0, 150, 50),
                                       AssetHelper.GetBMFont("fonts/fradm60stroke"));
            Position = new Vector2(1460, 130);
            MoveTween = null;
        }

        public override void Draw(DraronorSpriteBatch batch)
        {
            // The label is repositioned every frame so it follows the node while a MoveTo tween is
            // running.
            RoundScoreNode.Position = Position + DrawModeOffset;
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/roundscoreoverlay"), Position + new Vector2(0.0f,5.0f) + DrawModeOffset, Color.White);
            batch.DrawAssetCentered(AssetHelper.GetTexture("gamemodel/coin"), Position + new Vector2(-50, 3) + DrawModeOffset, Color.White);
            RoundScoreNode.Draw(batch);
        }

        public void MoveTo(Vector2 pos)
        {
            MoveTween = Tweener.Move(this, pos, 1.0f)
                .SetOnComplete(() =>
                    {
                        // Clearing the field on completion means a null MoveTween shows that no
                        // move is in progress.
                        MoveTween = null;
                    });
        }
    }
}
