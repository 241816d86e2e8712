using System.IO;
using BlockSlider.GameModel.Renderer;
using Draronor;
using Microsoft.Xna.Framework;
using ProjectMercury;

namespace BlockSlider.GameModel.Particles
{
    /// <summary>
    /// One effect of the game, read from Content/particles/ContentName.json, with the triggers that
    /// release it.
    /// </summary>
    public class ParticleComponent
    {
        public string ContentName;
        public ParticleEffect ParticleEffect;
        public ParticleSpawn ParticleSpawn = new ParticleSpawn();

        /// <summary>
        /// Reads the effect and gives its emitters their textures (the game's loaded assets).
        /// </summary>
        public void LoadContent()
        {
            var path = Path.Combine(DraronorGame.Instance.Content.RootDirectory, "particles", ContentName + ".json");
            using (var stream = TitleContainer.OpenStream(path))
            {
                ParticleEffect = ParticleEffect.Load(stream);
            }
            foreach (var emitter in ParticleEffect.Emitters)
            {
                emitter.ParticleTexture = AssetHelper.GetTexture(emitter.ParticleTextureAssetName);
            }
        }

        /// <summary>
        /// Fires the effect at each trigger still within its term, drops the others, then moves
        /// the particles on.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            var triggers = ParticleSpawn.Triggers;
            for (int i = triggers.Count - 1; i >= 0; i--)
            {
                if (triggers[i].TriggerTime >= triggers[i].SelfTermTime)
                {
                    triggers.RemoveAt(i);
                    continue;
                }
                ParticleEffect.Trigger(triggers[i].Position);
                triggers[i].TriggerTime += elapsed;
            }
            ParticleEffect.Update(elapsed);
        }
    }
}
