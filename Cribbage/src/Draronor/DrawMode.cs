using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Draronor
{
    /// <summary>
    /// A virtual drawing area (1600x960, 960x1600 or 960x960) fitted into the window at one uniform
    /// scale. The spare room is split evenly on both sides as padding, so the visible virtual area is
    /// [-PaddingWidth, Width + PaddingWidth] x [-PaddingHeight, Height + PaddingHeight].
    /// </summary>
    public class DrawMode
    {
        public int Width;
        public int Height;
        public GameButton[] Buttons = new GameButton[0];
        /// <summary>
        /// Button group id to the indices of its buttons; grouped captions share one text scale.
        /// </summary>
        public Dictionary<int, List<int>> ButtonGroupMapping = new Dictionary<int, List<int>>();
        public float PaddingWidth;
        public float PaddingHeight;
        public Vector2 Scale = Vector2.One;
        /// <summary>
        /// Virtual to window pixels, padding included.
        /// </summary>
        public Matrix Transform = Matrix.Identity;

        public DrawMode(int virtualWidth, int virtualHeight)
        {
            Width = virtualWidth;
            Height = virtualHeight;
        }

        public bool IsLandscape
        {
            get { return Width >= Height; }
        }

        /// <summary>
        /// Fits the virtual area into a window of the given size in pixels.
        /// </summary>
        public void Update(int screenWidth, int screenHeight)
        {
            float scale = System.Math.Min(screenWidth / (float)Width, screenHeight / (float)Height);
            Scale = new Vector2(scale);
            PaddingWidth = (screenWidth / scale - Width) / 2f;
            PaddingHeight = (screenHeight / scale - Height) / 2f;
            Transform = Matrix.CreateTranslation(PaddingWidth, PaddingHeight, 0) * Matrix.CreateScale(scale, scale, 1);
        }

        /// <summary>
        /// A window position in pixels as a position in this virtual area.
        /// </summary>
        public Vector2 ToVirtual(Vector2 screenPosition)
        {
            return Vector2.Transform(screenPosition, Matrix.Invert(Transform));
        }

        internal void SetButtons(GameButton[] buttons)
        {
            Buttons = buttons ?? new GameButton[0];
            ButtonGroupMapping.Clear();
            for (int i = 0; i < Buttons.Length; i++)
            {
                if (Buttons[i].GroupID == GameButton.DEFAULT_GROUP)
                    continue;
                if (!ButtonGroupMapping.TryGetValue(Buttons[i].GroupID, out var group))
                {
                    ButtonGroupMapping[Buttons[i].GroupID] = group = new List<int>();
                }
                group.Add(i);
            }
        }
    }
}
