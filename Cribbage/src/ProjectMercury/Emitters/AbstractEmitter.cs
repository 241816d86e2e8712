using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Newtonsoft.Json;
using ProjectMercury.Controllers;
using ProjectMercury.Modifiers;

namespace ProjectMercury.Emitters
{
    /// <summary>
    /// Releases particles of one texture when triggered and keeps them until their term ends. A
    /// subclass decides where around the trigger each particle starts and which way it goes.
    /// </summary>
    public abstract class AbstractEmitter
    {
        protected static readonly Random Random = new Random();

        /// <summary>
        /// The most particles alive at once; releases beyond it are dropped.
        /// </summary>
        public int Budget = 100;

        /// <summary>
        /// How long each particle lives, in seconds.
        /// </summary>
        public float Term = 1f;

        /// <summary>
        /// Particles released per trigger.
        /// </summary>
        public int ReleaseQuantity = 1;

        public FloatRange ReleaseSpeed;
        public FloatRange ReleaseScale = new FloatRange { Min = 1f, Max = 1f };
        /// <summary>
        /// Degrees around the screen's axis.
        /// </summary>
        public FloatRange ReleaseRotation;
        public Vector3 ReleaseColour = Vector3.One;
        public float ReleaseOpacity = 1f;

        public string ParticleTextureAssetName;
        public EmitterBlendMode BlendMode = EmitterBlendMode.Alpha;
        public List<Modifier> Modifiers = new List<Modifier>();

        [JsonIgnore]
        public Texture2D ParticleTexture;

        [JsonIgnore]
        public Particle[] Particles;

        [JsonIgnore]
        public int ActiveParticlesCount;

        /// <summary>
        /// Releases up to the context's quantity of particles at its position.
        /// </summary>
        public void Trigger(ref TriggerContext context)
        {
            if (Particles == null || Particles.Length != Budget)
            {
                Particles = new Particle[Budget];
                ActiveParticlesCount = 0;
            }
            for (int i = 0; i < context.ReleaseQuantity && ActiveParticlesCount < Budget; i++)
            {
                GenerateOffset(out var offset, out var direction);
                Particles[ActiveParticlesCount++] = new Particle
                {
                    Position = context.Position + offset,
                    Velocity = direction * ReleaseSpeed.Sample(Random),
                    Rotation = new Vector3(0, 0, ReleaseRotation.Sample(Random)),
                    Colour = new Vector4(ReleaseColour, ReleaseOpacity),
                    Scale = ReleaseScale.Sample(Random),
                    Inception = Term,
                };
            }
        }

        /// <summary>
        /// Ages and moves the live particles, drops those past their term, then applies the
        /// modifiers.
        /// </summary>
        public void Update(float elapsedSeconds)
        {
            int i = 0;
            while (i < ActiveParticlesCount)
            {
                Particles[i].Age += elapsedSeconds / Particles[i].Inception;
                if (Particles[i].Age >= 1f)
                {
                    Particles[i] = Particles[--ActiveParticlesCount];
                    continue;
                }
                Particles[i].Position += Particles[i].Velocity * elapsedSeconds;
                i++;
            }
            foreach (var modifier in Modifiers)
            {
                modifier.Process(elapsedSeconds, Particles, ActiveParticlesCount);
            }
        }

        /// <summary>
        /// Removes every live particle at once.
        /// </summary>
        public void Terminate()
        {
            ActiveParticlesCount = 0;
        }

        /// <summary>
        /// Where a new particle starts relative to the trigger, and the unit direction it moves in.
        /// </summary>
        protected abstract void GenerateOffset(out Vector3 offset, out Vector3 direction);
    }
}
