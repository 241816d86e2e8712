/*
 * Callback type for loading assets, given the game and its ContentManager.
 */
using Microsoft.Xna.Framework.Content;

namespace Draronor
{
    public delegate void AssetLoad(DraronorGame game, ContentManager content);
}
