/*
 * Keeps one shared set of named particle effects, loads them, advances them each frame and draws
 * them through one sprite batch renderer. Initialize must run before LoadContent, which sets
 * IsInitialized; until then TriggerEffectInstance adds nothing and returns null. Effects start
 * when triggers are added to a component's spawn list, either directly or tied to a scene node,
 * and ClearParticles ends them all.
 */
using System.Collections.Generic;
using System.Linq;
using BlockSlider.GameModel.Particles;
using BlockSlider.GameModel.Renderer;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using MonoStrap.MonoStrap.UI.View;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Draronor;

public class ParticleManager
{
    static ParticleManager _instance;
    /// <summary>
    /// Created on first access; every caller shares this instance and its component list.
    /// </summary>
    public static ParticleManager Instance => _instance ?? (_instance = new ParticleManager());
    readonly List<ParticleComponent> Particles = new List<ParticleComponent>();

    public bool IsInitialized;
    SpriteBatchRenderer spriteBatchRenderer;


    /// <summary>
    /// Each call adds components, so a name given twice makes the later SingleOrDefault lookup
    /// throw.
    /// </summary>
    public void Initialize(IGraphicsDeviceService graphicsDevice, params string[] particlesNames)
    {
        spriteBatchRenderer = new SpriteBatchRenderer();
        spriteBatchRenderer.GraphicsDeviceService = graphicsDevice;
        spriteBatchRenderer.Transformation = Matrix.Identity;
        foreach (var item in particlesNames)
            Particles.Add(new ParticleComponent() { ContentName = item });
    }
    public void LoadContent(ContentManager contentManager)
    {
        foreach (var item in Particles)
            item.LoadContent();
        spriteBatchRenderer.LoadContent(contentManager);
        // Set only after every component and the renderer have loaded.
        IsInitialized = true;
    }

    public void Update(GameTime gameTime)
    {
        foreach (var item in Particles)
            item.Update(gameTime);
    }
    public void Draw(DraronorSpriteBatch batch, DrawMode drawMode, Vector2 scale, Vector2 translation)
    {
        batch.SaveContext();
        batch.End();
        batch.Begin();
        var matrix = Matrix.Identity;
        var cameraPosition = new Vector3(0, 0, 0);
        // Particle positions are virtual: the draw mode's transform, padding included, takes them
        // to pixels.
        spriteBatchRenderer.Transformation = drawMode.Transform;
        foreach (var item in Particles)
            spriteBatchRenderer.RenderEffect(item.ParticleEffect, ref matrix, ref matrix, ref matrix, ref cameraPosition);
        batch.RestoreContext();
    }

    /// <summary>
    /// The trigger starts at time zero and ends after term. The returned object is the one held in
    /// the spawn list, so later changes to it, such as the Offset set in AddParticleToSceneNode,
    /// reach that list.
    /// </summary>
    public Trigger TriggerEffectInstance(Vector2 position, string name, float term)
    {
        Trigger trigger = null;
        if (IsInitialized)
        {
            var component = Particles.SingleOrDefault(s => s.ContentName == name);
            trigger = new Trigger() { Position = position, TriggerTime = 0, SelfTermTime = term };
            component.ParticleSpawn.Triggers.Add(trigger);
        }
        return trigger;
    }

    public void ClearParticles()
    {
        foreach (var item in Particles)
        {
            // Term times are zeroed before clearing because scene nodes may still hold these same
            // trigger objects.
            foreach (var trigger in item.ParticleSpawn.Triggers)
                trigger.SelfTermTime = 0;
            item.ParticleSpawn.Triggers.Clear();
            foreach (AbstractEmitter emitter in item.ParticleEffect.Emitters)
                emitter.Terminate();
        }
    }

    public void AddParticleToSceneNode(string particleName, SceneNode node, float time, Vector2 offset)
    {
        var trigger = TriggerEffectInstance(offset, particleName, time);
        trigger.Offset = offset;
        node.AddChild(trigger, -1);
    }

    /// <summary>
    /// One white pixel per cell, so 4 by 2 fills 8 pixels; no mipmaps, Color format.
    /// </summary>
    public static Texture2D NewTexture(GraphicsDevice graphicsDevice, int width, int height)
    {
        Texture2D texture = new Texture2D(graphicsDevice, width, height, false, SurfaceFormat.Color);
        Color[] imageData = new Color[width * height];
        for (int i = 0; i < imageData.Length; i++)
        {
            imageData[i] = Color.White;
        }
        texture.SetData(imageData);
        return texture;
    }
}
