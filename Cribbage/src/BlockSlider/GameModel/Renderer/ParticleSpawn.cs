using System.Collections.Generic;
using BlockSlider.GameModel.Particles;

namespace BlockSlider.GameModel.Renderer
{
    /// <summary>
    /// The live triggers of one effect: where its particles are spawned.
    /// </summary>
    public class ParticleSpawn
    {
        public List<Trigger> Triggers = new List<Trigger>();
    }
}
