using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Draronor;

namespace MonoStrap.MonoStrap.UI.View
{
    /// <summary>
    /// A node that draws a texture asset (or a part of it) around its Origin.
    /// </summary>
    public class SpriteNode : SceneNode
    {
        public string Name { get; set; }
        /// <summary>
        /// The part of the texture drawn; empty for all of it.
        /// </summary>
        public Rectangle SourceRectangle;
        public Vector2 Origin;
        public Color Color = Color.White;

        public SpriteNode(string textureName)
        {
            Name = textureName;
        }

        Rectangle Source(Texture2D texture)
        {
            return SourceRectangle.IsEmpty ? texture.Bounds : SourceRectangle;
        }

        /// <summary>
        /// Where the sprite lies on screen, in virtual units.
        /// </summary>
        public Rectangle GetBoundRectangle()
        {
            var texture = AssetHelper.GetTexture(Name);
            var size = texture == null ? new Vector2(SourceRectangle.Width, SourceRectangle.Height) : Source(texture).Size.ToVector2();
            var scale = new Vector2(System.Math.Abs(Scale.X), System.Math.Abs(Scale.Y));
            var topLeft = Position + DrawModeOffset - Origin * scale;
            return new Rectangle((int)topLeft.X, (int)topLeft.Y, (int)(size.X * scale.X), (int)(size.Y * scale.Y));
        }

        public override void Draw(DraronorSpriteBatch batch)
        {
            var texture = AssetHelper.GetTexture(Name);
            if (texture != null)
            {
                batch.Draw(texture, Position + DrawModeOffset, Source(texture), Color * Opacity, Rotation, Origin, Scale, SpriteEffects.None, 0f);
            }
            base.Draw(batch);
        }
    }
}
