/*
 * Top-level game loop, exposed through one static Instance. Each Update refreshes the trial flag,
 * then advances time, input, queued messages, cores, player names and screens in that order, so
 * cores see this frame's input and screens see this frame's names. Draw renders the screen stack
 * before the framework draws its components. LoadContent touches the main singletons so they are
 * built up front rather than on first use.
 */
using GameEngine.AudioNS;
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.InputNS;
using GameEngine.LNS;
using GameEngine.MsgNS;
using GameEngine.ScreenNS;
using GameEngine.TimeNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace GameEngine
{
    /// <summary>
    /// Allows the game to run logic since last Update()
    /// </summary>
    public sealed class Game : Microsoft.Xna.Framework.Game
    {
        public GraphicsDeviceManager GraphicsDeviceManager { get; internal set; }
        public static readonly Game Instance = new Game();

        public Game()
        {
            this.GraphicsDeviceManager = new GraphicsDeviceManager(this);
            // Guide and SignedInGamers, both read in Update, rely on this gamer-services component
            // being registered.
            this.Components.Add(new GamerServicesComponent(this));
        }
        /// <summary>
        /// <param> Overrides the Game Initialize Function </param>
        /// </summary>
        protected override void Initialize()
        {
            // The framework's Initialize calls LoadContent, so the singletons touched there exist
            // before the first song is started.
            base.Initialize();
            MediaPlayerF.Instance.PlaySong(SongL.Instance.Silence);
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            ContentP.Instance.ToString(); //pre-load the Content Singleton pattern
            LoadingCore.Instance.ToString(); //pre-load the Loading Core Class
            CoreM.Instance.ToString(); //pre-load the Core Singleton pattern
            ScreenM.Instance.ToString(); //pre-load the Screen Sinfleton pattern
        }

        public new void Exit() { base.Exit(); }
        /// <summary>
        /// Overrides the Game Update Function 
        /// </summary>
        /// <param name="gameTime"></param>
        protected override void Update(GameTime gameTime)
        {
            // Copied every frame, so code that reads Setting follows any change in trial status.
            Setting.Instance.IsTrialMode = Guide.IsTrialMode;
            // Time Update First!
            Time.Instance.Update(gameTime);
            InputManager.Instance.Update();
            TriggerM.Instance.Update();
            CoreM.Instance.Update(); //loops through each core's Update()
            this.UpdatePlayerNames();
            ScreenM.Instance.Update();

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            ScreenM.Instance.Draw();
            base.Draw(gameTime);
        }

        /// <summary>
        /// Rebuilds all four display names each frame. A slot with a signed-in gamer gets the
        /// gamertag if marked human, and its AI name otherwise. A slot with nobody signed in falls
        /// back to its default name whatever the human flag says. Example: a gamer at
        /// PlayerIndex.Two with IsPlayer2Human false gives P2Name = AI2Name, and no gamer at Three
        /// gives P3Name = DP3Name.
        /// </summary>
        void UpdatePlayerNames()
        {
            bool isP1SignedIn = false;
            bool isP2SignedIn = false;
            bool isP3SignedIn = false;
            bool isP4SignedIn = false;

            Setting setting = Setting.Instance;
            // Each gamer has one PlayerIndex, so at most one of the four blocks below matches per
            // iteration.
            foreach (SignedInGamer signedInGamer in Gamer.SignedInGamers)
            {
                if (signedInGamer.PlayerIndex == PlayerIndex.Four)
                {
                    if (setting.IsPlayer4Human)
                        setting.P4Name = signedInGamer.Gamertag;
                    else
                        setting.P4Name = setting.AI4Name;
                    isP4SignedIn = true;
                }
                if (signedInGamer.PlayerIndex == PlayerIndex.Three)
                {
                    if (setting.IsPlayer3Human)
                        setting.P3Name = signedInGamer.Gamertag;
                    else
                        setting.P3Name = setting.AI3Name;
                    isP3SignedIn = true;
                }
                if (signedInGamer.PlayerIndex == PlayerIndex.Two)
                {
                    if (setting.IsPlayer2Human)
                        setting.P2Name = signedInGamer.Gamertag;
                    else
                        setting.P2Name = setting.AI2Name;
                    isP2SignedIn = true;
                }
                if (signedInGamer.PlayerIndex == PlayerIndex.One)
                {
                    if (setting.IsPlayer1Human)
                        setting.P1Name = signedInGamer.Gamertag;
                    else
                        setting.P1Name = setting.AI1Name;
                    isP1SignedIn = true;
                }
            }

            // A flag stays false only for a slot that no signed-in gamer claimed.
            if (!isP1SignedIn) setting.P1Name = setting.DP1Name;
            if (!isP2SignedIn) setting.P2Name = setting.DP2Name;
            if (!isP3SignedIn) setting.P3Name = setting.DP3Name;
            if (!isP4SignedIn) setting.P4Name = setting.DP4Name;
        }
    }
}
