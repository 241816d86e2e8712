using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using ProjectMercury.Controllers;
using ProjectMercury.Emitters;

namespace ProjectMercury
{
    /// <summary>
    /// A named set of emitters released together at one point.
    /// </summary>
    public class ParticleEffect
    {
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        public string Name;
        public List<AbstractEmitter> Emitters = new List<AbstractEmitter>();

        /// <summary>
        /// Reads an effect definition (JSON; emitters and modifiers name their type in "$type").
        /// </summary>
        public static ParticleEffect Load(Stream stream)
        {
            using (var reader = new StreamReader(stream))
            {
                return JsonConvert.DeserializeObject<ParticleEffect>(reader.ReadToEnd(), settings);
            }
        }

        /// <summary>
        /// Releases each emitter's particles at the position.
        /// </summary>
        public void Trigger(Vector2 position)
        {
            foreach (var emitter in Emitters)
            {
                var context = new TriggerContext { Position = new Vector3(position, 0), ReleaseQuantity = emitter.ReleaseQuantity };
                emitter.Trigger(ref context);
            }
        }

        /// <summary>
        /// Moves, ages and modifies the live particles of every emitter.
        /// </summary>
        public void Update(float elapsedSeconds)
        {
            foreach (var emitter in Emitters)
            {
                emitter.Update(elapsedSeconds);
            }
        }
    }
}
