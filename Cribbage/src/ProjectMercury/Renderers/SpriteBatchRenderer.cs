using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

namespace ProjectMercury.Renderers
{
    /// <summary>
    /// Draws an effect's particles as sprites in 2D: each at its position through Transformation,
    /// centred, scaled, turned and tinted, with its emitter's blend mode.
    /// </summary>
    public class SpriteBatchRenderer
    {
        SpriteBatch spriteBatch;

        public IGraphicsDeviceService GraphicsDeviceService { get; set; }

        /// <summary>
        /// From particle positions to the render target's pixels.
        /// </summary>
        public Matrix Transformation { get; set; } = Matrix.Identity;

        public void LoadContent(ContentManager content)
        {
            spriteBatch = new SpriteBatch(GraphicsDeviceService.GraphicsDevice);
        }

        /// <summary>
        /// The world, view and projection matrices and the camera position are for 3D renderers;
        /// sprites use Transformation alone.
        /// </summary>
        public void RenderEffect(ParticleEffect effect, ref Matrix world, ref Matrix view, ref Matrix projection, ref Vector3 cameraPosition)
        {
            foreach (var emitter in effect.Emitters)
            {
                if (emitter.ActiveParticlesCount == 0 || emitter.ParticleTexture == null)
                    continue;
                var texture = emitter.ParticleTexture;
                var origin = new Vector2(texture.Width, texture.Height) / 2f;
                spriteBatch.Begin(SpriteSortMode.Deferred, GetBlendState(emitter.BlendMode), null, null, null, null, Transformation);
                for (int i = 0; i < emitter.ActiveParticlesCount; i++)
                {
                    var particle = emitter.Particles[i];
                    // Textures are premultiplied, so the tint is too.
                    var colour = new Color(new Vector3(particle.Colour.X, particle.Colour.Y, particle.Colour.Z)) * particle.Colour.W;
                    spriteBatch.Draw(texture, new Vector2(particle.Position.X, particle.Position.Y), null, colour,
                        MathHelper.ToRadians(particle.Rotation.Z), origin, particle.Scale, SpriteEffects.None, 0f);
                }
                spriteBatch.End();
            }
        }

        static BlendState GetBlendState(EmitterBlendMode mode)
        {
            switch (mode)
            {
                case EmitterBlendMode.Add:
                    return BlendState.Additive;
                case EmitterBlendMode.None:
                    return BlendState.Opaque;
                default:
                    return BlendState.AlphaBlend;
            }
        }
    }
}
