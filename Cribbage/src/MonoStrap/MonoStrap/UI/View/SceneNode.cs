using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Draronor;

namespace MonoStrap.MonoStrap.UI.View
{
    /// <summary>
    /// A node of a 2D scene: position, scale, rotation and opacity that tweens animate, and child
    /// nodes drawn in order of their z (lower first).
    /// </summary>
    public class SceneNode
    {
        public Vector2 Position;
        public Vector2 Scale = Vector2.One;
        public float Rotation;
        public float Opacity = 1f;
        /// <summary>
        /// Added to Position when drawing, e.g. to keep a node against a screen edge.
        /// </summary>
        public Vector2 DrawModeOffset;
        public List<SceneNode> Children = new List<SceneNode>();

        readonly Dictionary<SceneNode, int> childZ = new Dictionary<SceneNode, int>();

        public float X
        {
            get { return Position.X; }
            set { Position.X = value; }
        }

        public float Y
        {
            get { return Position.Y; }
            set { Position.Y = value; }
        }

        public void AddChild(SceneNode node, int z)
        {
            childZ[node] = z;
            int index = Children.FindIndex(c => childZ.TryGetValue(c, out var cz) && cz > z);
            Children.Insert(index < 0 ? Children.Count : index, node);
        }

        public void RemoveChildren(params SceneNode[] nodes)
        {
            foreach (var node in nodes)
            {
                Children.Remove(node);
                childZ.Remove(node);
            }
        }

        public virtual void Update(TimeSpan elapsed)
        {
            foreach (var child in Children.ToArray())
            {
                child.Update(elapsed);
            }
        }

        public virtual void Draw(DraronorSpriteBatch batch)
        {
            foreach (var child in Children.ToArray())
            {
                child.Draw(batch);
            }
        }
    }
}
