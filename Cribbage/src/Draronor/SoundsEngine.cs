using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Audio;

namespace Draronor
{
    /// <summary>
    /// Plays sound effects by asset name when sound is on. An asset listed with a count above one
    /// keeps that many instances, so that many plays can overlap.
    /// </summary>
    public class SoundsEngine
    {
        readonly Dictionary<string, SoundEffectInstance[]> instances = new Dictionary<string, SoundEffectInstance[]>();

        public void PlaySoundEffect(string assetName)
        {
            if (assetName == null || AppSettingsManager.DraronorSettings == null || !AppSettingsManager.DraronorSettings.SFXEnabled)
                return;

            if (!instances.TryGetValue(assetName, out var pool))
            {
                var effect = AssetHelper.GetSoundEffect(assetName);
                if (effect == null)
                    return;
                var asset = Loader.AssetsList.FirstOrDefault(a => a.Name == assetName);
                pool = new SoundEffectInstance[asset != null ? asset.Count : 1];
                for (int i = 0; i < pool.Length; i++)
                {
                    pool[i] = effect.CreateInstance();
                }
                instances[assetName] = pool;
            }

            var free = pool.FirstOrDefault(p => p.State != SoundState.Playing) ?? pool[0];
            free.Stop();
            free.Play();
        }
    }
}
