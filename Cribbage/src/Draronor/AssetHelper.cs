using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Draronor
{
    /// <summary>
    /// Loads the assets of Loader.AssetsList from the Content folder: a texture "a/b" is a/b.png, a
    /// sound effect a .wav, a song an .ogg and a BMFont an AngelCode text .fnt with its page PNGs.
    /// PreLoad assets load before the loading screen, Normal ones step by step while it shows
    /// (PercentLoaded), and Demand ones when a component registers them or on first use.
    /// </summary>
    public static class AssetHelper
    {
        static GraphicsDevice device;
        static string root;
        static readonly Dictionary<string, object> loaded = new Dictionary<string, object>();
        static readonly HashSet<string> missing = new HashSet<string>();
        static List<Asset> normalAssets;
        static int normalLoaded;

        /// <summary>
        /// 0 to 100: the share of Normal assets loaded so far.
        /// </summary>
        public static float PercentLoaded
        {
            get { return normalAssets == null || normalAssets.Count == 0 ? 0f : normalLoaded * 100f / normalAssets.Count; }
        }

        public static bool NormalAssetsLoaded
        {
            get { return normalAssets != null && normalLoaded >= normalAssets.Count; }
        }

        public static void Initialize(GraphicsDevice graphicsDevice, string rootDirectory)
        {
            device = graphicsDevice;
            root = rootDirectory;
            loaded.Clear();
            missing.Clear();
            normalAssets = Loader.AssetsList.Where(a => a.LoadType == LoadType.Normal).ToList();
            normalLoaded = 0;
            foreach (var asset in Loader.AssetsList.Where(a => a.LoadType == LoadType.PreLoad))
            {
                Load(asset.Name, asset.Type);
            }
        }

        /// <summary>
        /// Loads Normal assets until the time budget is spent; returns true once all are loaded.
        /// </summary>
        public static bool LoadNormalAssets(TimeSpan budget)
        {
            var watch = Stopwatch.StartNew();
            while (normalLoaded < normalAssets.Count && watch.Elapsed < budget)
            {
                var asset = normalAssets[normalLoaded];
                Load(asset.Name, asset.Type);
                normalLoaded++;
            }
            return NormalAssetsLoaded;
        }

        /// <summary>
        /// Loads the named assets now (of any load type) unless they already are.
        /// </summary>
        public static void LoadAssets(params string[] names)
        {
            foreach (var name in names)
            {
                var asset = Loader.AssetsList.FirstOrDefault(a => a.Name == name);
                Load(name, asset != null ? asset.Type : typeof(Texture2D));
            }
        }

        public static Texture2D GetTexture(string name)
        {
            return Get(name, typeof(Texture2D)) as Texture2D;
        }

        public static BMFont GetBMFont(string name)
        {
            return Get(name, typeof(BMFont)) as BMFont;
        }

        public static Song GetSong(string name)
        {
            return Get(name, typeof(Song)) as Song;
        }

        public static SoundEffect GetSoundEffect(string name)
        {
            return Get(name, typeof(SoundEffect)) as SoundEffect;
        }

        /// <summary>
        /// The asset if loaded; otherwise it is loaded now (Demand assets nobody registered, and
        /// names Loader does not list). Null when there is no such file.
        /// </summary>
        static object Get(string name, Type type)
        {
            return name == null ? null : Load(name, type);
        }

        static object Load(string name, Type type)
        {
            if (loaded.TryGetValue(name, out var value) || missing.Contains(name))
            {
                return value;
            }

            var path = Path.Combine(root, name + Extension(type));
            if (!File.Exists(path))
            {
                missing.Add(name);
                Debug.WriteLine("Asset not found: " + path);
                return null;
            }

            if (type == typeof(Texture2D))
            {
                value = LoadTexture(path);
            }
            else if (type == typeof(BMFont))
            {
                using (var stream = File.OpenRead(path))
                {
                    var folder = Path.GetDirectoryName(path);
                    value = new BMFont(stream, page => LoadTexture(Path.Combine(folder, page)));
                }
            }
            else
            {
                try
                {
                    value = type == typeof(Song) ? Song.FromUri(name, new Uri(Path.GetFullPath(path))) : LoadSoundEffect(path);
                }
                catch (Exception e) when (e is NoAudioHardwareException || e is InvalidOperationException || e is TypeInitializationException)
                {
                    // No audio device (a machine without sound): the game runs silent.
                    missing.Add(name);
                    Debug.WriteLine("Audio unavailable for " + name + ": " + e.Message);
                    return null;
                }
            }

            loaded[name] = value;
            return value;
        }

        static string Extension(Type type)
        {
            if (type == typeof(BMFont))
                return ".fnt";
            if (type == typeof(SoundEffect))
                return ".wav";
            if (type == typeof(Song))
                return ".ogg";
            return ".png";
        }

        static Texture2D LoadTexture(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                var texture = Texture2D.FromStream(device, stream, DefaultColorProcessors.PremultiplyAlpha);
                texture.Name = path;
                return texture;
            }
        }

        static SoundEffect LoadSoundEffect(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return SoundEffect.FromStream(stream);
            }
        }
    }
}
