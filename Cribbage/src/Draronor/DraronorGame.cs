using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Newtonsoft.Json;

namespace Draronor
{
    /// <summary>
    /// The game host of the framework: loads settings and assets (the loading screen shows while
    /// Normal assets load), keeps the named screens and switches between them with a fade, polls
    /// input once a frame, treats Escape as Android's back key, and refits every DrawMode when the
    /// window's size or orientation changes.
    /// </summary>
    public abstract partial class DraronorGame : Game
    {
        const int MOUSE_TOUCH_ID = 1 << 20;
        const string STRINGS_FILE = "strings.json";
        static readonly TimeSpan LOADING_BUDGET_PER_FRAME = TimeSpan.FromMilliseconds(25);

        protected GraphicsDeviceManager graphics;

        readonly Dictionary<string, DraronorGameComponent> screens = new Dictionary<string, DraronorGameComponent>();
        readonly List<DraronorGameComponent> components = new List<DraronorGameComponent>();
        readonly Dictionary<string, HighScoreManager> scoreManagers = new Dictionary<string, HighScoreManager>();
        DraronorGameComponent currentScreen;
        Dictionary<string, string> strings = new Dictionary<string, string>();
        KeyboardState keyboard, previousKeyboard;
        MouseState mouse, previousMouse;
        RenderTarget2D transitionTarget;
        int lastWidth, lastHeight;
        int framesDrawn;
        bool loading;

        public static DraronorGame Instance { get; private set; }
        public static PlatformHelper PlatformHelper { get; private set; }

        public GraphicsUtil Util { get; private set; }
        public SoundsEngine SoundsEngine { get; private set; }

        internal DraronorSpriteBatch Batch { get; private set; }
        internal int FrameNumber { get; private set; }
        internal List<TouchLocation> ScreenTouches { get; } = new List<TouchLocation>();
        internal Vector2 MousePosition { get; private set; }

        protected DraronorGame()
        {
            Instance = this;
            PlatformHelper = new PlatformHelper();
            graphics = new GraphicsDeviceManager(this)
            {
                PreferredBackBufferWidth = 1280,
                PreferredBackBufferHeight = 768,
            };
            // Screens fade through a render target; the window's contents must survive switching to it.
            graphics.PreparingDeviceSettings += (sender, args) =>
                args.GraphicsDeviceInformation.PresentationParameters.RenderTargetUsage = RenderTargetUsage.PreserveContents;
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
            Window.AllowUserResizing = true;
        }

        public int ScreenWidth
        {
            get { return GraphicsDevice.PresentationParameters.BackBufferWidth; }
        }

        public int ScreenHeight
        {
            get { return GraphicsDevice.PresentationParameters.BackBufferHeight; }
        }

        /// <summary>
        /// The window is held like a phone turned sideways when it is at least as wide as it is tall.
        /// </summary>
        public bool IsLandscape
        {
            get { return ScreenWidth >= ScreenHeight; }
        }

        internal string CurrentScreenName
        {
            get { return screens.FirstOrDefault(s => s.Value == currentScreen).Key; }
        }

        protected override void Initialize()
        {
            AppSettingsManager.LoadSettings();
            global::Services.GameServices.Folder = AppSettingsManager.SettingsFolder;
            SessionCounter.CheckForNewSession();
            Batch = new DraronorSpriteBatch(GraphicsDevice);
            Util = new GraphicsUtil(GraphicsDevice);
            SoundsEngine = new SoundsEngine();
            var root = Path.Combine(AppContext.BaseDirectory, Content.RootDirectory);
            var stringsPath = Path.Combine(root, STRINGS_FILE);
            if (File.Exists(stringsPath))
            {
                strings = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(stringsPath));
            }
            AssetHelper.Initialize(GraphicsDevice, root);
            lastWidth = ScreenWidth;
            lastHeight = ScreenHeight;

            CreateScreens();
            loading = true;
            base.Initialize();
        }

        /// <summary>
        /// Registers the game's screens (RegisterScreen) and starts the one shown while loading.
        /// </summary>
        protected abstract void CreateScreens();

        /// <summary>
        /// Called once every Normal asset is loaded.
        /// </summary>
        protected abstract void OnAssetsLoaded();

        protected void RegisterScreen(string name, DraronorGameComponent screen)
        {
            screens[name] = screen;
            screen.Visible = false;
            screen.Enabled = false;
            screen.Initialize();
        }

        internal void AddComponent(DraronorGameComponent component)
        {
            components.Add(component);
        }

        /// <summary>
        /// Fades the current screen out and the named one in.
        /// </summary>
        public void StartTransition(string screenName)
        {
            var next = screens[screenName];
            if (next == currentScreen)
                return;
            var previous = currentScreen;
            currentScreen = next;
            if (previous != null && previous.Visible)
            {
                previous.Hide(() =>
                {
                    if (currentScreen == next)
                        next.Show(true);
                });
            }
            else
            {
                next.Show(true);
            }
        }

        /// <summary>
        /// The registered component of type T.
        /// </summary>
        public T GetGameModel<T>() where T : DraronorGameComponent
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The score keeper of one leaderboard, made on first use.
        /// </summary>
        public HighScoreManager GetScoreManager(string rankName, bool higherIsBetter)
        {
            if (!scoreManagers.TryGetValue(rankName, out var manager))
            {
                manager = scoreManagers[rankName] = new HighScoreManager(rankName, higherIsBetter);
            }
            return manager;
        }

        /// <summary>
        /// The text for a key of the string table; the key itself when the table has none.
        /// </summary>
        public string GetResourceString(string key)
        {
            return key != null && strings.TryGetValue(key, out var text) ? text : key;
        }

        public string GetVersionString()
        {
            return GetType().Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// True on the frame the key goes down.
        /// </summary>
        public bool IsKeyPressed(Keys key)
        {
            return keyboard.IsKeyDown(key) && !previousKeyboard.IsKeyDown(key);
        }

        /// <summary>
        /// The mouse wheel's movement this frame (120 per notch).
        /// </summary>
        public int GetScrollWheelDelta()
        {
            return mouse.ScrollWheelValue - previousMouse.ScrollWheelValue;
        }

        protected override void Update(GameTime gameTime)
        {
            FrameNumber++;
            PollInput();
            if (ScreenWidth != lastWidth || ScreenHeight != lastHeight)
            {
                Resize();
            }

            if (IsKeyPressed(Keys.Escape))
            {
                var top = currentScreen != null && currentScreen.Visible ? currentScreen : null;
                while (top != null && top.ActiveChild != null)
                    top = top.ActiveChild;
                if (top != null)
                    top.OnBackButton();
            }

            // Loading goes on once the loading screen has been drawn.
            if (loading && framesDrawn > 0 && AssetHelper.LoadNormalAssets(LOADING_BUDGET_PER_FRAME))
            {
                loading = false;
                OnAssetsLoaded();
            }

            var seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            foreach (var screen in screens.Values.ToList())
            {
                UpdateTree(screen, gameTime, seconds);
            }
            base.Update(gameTime);
        }

        void UpdateTree(DraronorGameComponent component, GameTime gameTime, float seconds)
        {
            component.AdvanceTransition(seconds);
            if (!component.Visible)
                return;
            component.Update(gameTime);
            if (component.ActiveChild != null)
                UpdateTree(component.ActiveChild, gameTime, seconds);
        }

        void PollInput()
        {
            previousKeyboard = keyboard;
            keyboard = Keyboard.GetState();
            previousMouse = mouse;
            mouse = Mouse.GetState();
            MousePosition = new Vector2(mouse.X, mouse.Y);

            ScreenTouches.Clear();
            ScreenTouches.AddRange(TouchPanel.GetState());
            bool down = mouse.LeftButton == ButtonState.Pressed;
            bool wasDown = previousMouse.LeftButton == ButtonState.Pressed;
            if (down || wasDown)
            {
                var state = down && !wasDown ? TouchLocationState.Pressed : down ? TouchLocationState.Moved : TouchLocationState.Released;
                ScreenTouches.Add(new TouchLocation(MOUSE_TOUCH_ID, state, MousePosition));
            }
            // A platform prompt is modal: the screens under it get no touches.
            if (Components.OfType<InputDialog>().Any(dialog => dialog.Visible))
                ScreenTouches.Clear();
        }

        void Resize()
        {
            lastWidth = ScreenWidth;
            lastHeight = ScreenHeight;
            foreach (var mode in components.SelectMany(c => c.DrawModes))
            {
                mode.Update(lastWidth, lastHeight);
            }
            foreach (var component in components.Where(c => c.Visible).ToList())
            {
                component.OnResize();
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            DrawBackground();
            foreach (var screen in screens.Values)
            {
                DrawTree(screen, gameTime, false);
            }
            framesDrawn++;
            base.Draw(gameTime);
        }

        /// <summary>
        /// Draws what lies behind every screen, in window pixels.
        /// </summary>
        protected virtual void DrawBackground()
        {
        }

        /// <summary>
        /// Draws a component, then its open child over it. A component in transition is drawn with
        /// its children into a render target first, then shown faded (and scaled for a pop).
        /// </summary>
        void DrawTree(DraronorGameComponent component, GameTime gameTime, bool insideTransition)
        {
            if (!component.Visible)
                return;

            if (component.IsTransitioning && !insideTransition)
            {
                if (transitionTarget == null || transitionTarget.Width != ScreenWidth || transitionTarget.Height != ScreenHeight)
                {
                    transitionTarget?.Dispose();
                    transitionTarget = new RenderTarget2D(GraphicsDevice, ScreenWidth, ScreenHeight, false, SurfaceFormat.Color,
                        DepthFormat.None, 0, RenderTargetUsage.PreserveContents);
                }
                GraphicsDevice.SetRenderTarget(transitionTarget);
                GraphicsDevice.Clear(Color.Transparent);
                DrawTree(component, gameTime, true);
                GraphicsDevice.SetRenderTarget(null);

                var value = component.GetChildTransitionValue();
                var center = new Vector2(ScreenWidth, ScreenHeight) / 2f;
                Batch.Begin(Matrix.Identity);
                Batch.Draw(transitionTarget, center, null, Color.White * value, 0f, center,
                    component.IsPopTransition ? 0.8f + 0.2f * value : 1f, SpriteEffects.None, 0f);
                Batch.End();
                return;
            }

            var mode = component.DrawMode;
            Batch.Begin(mode != null ? mode.Transform : Matrix.Identity);
            component.Draw(gameTime);
            if (Batch.IsBegun)
                Batch.End();
            if (component.ActiveChild != null)
                DrawTree(component.ActiveChild, gameTime, insideTransition);
        }
    }
}
