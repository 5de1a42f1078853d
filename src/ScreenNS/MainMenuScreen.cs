/*
 * Shows the main menu backdrop with the menu from MainMenuCore drawn over it. Becoming active
 * starts the intro song, messages the core to activate and reads the sets file. Each draw picks
 * the background by trial mode. When the transition out ends, it queues a loading screen and the
 * core's deletion, both addressed through CoreKey.
 */
using GameEngine.AudioNS;
using GameEngine.ContentNS;
using GameEngine.FTYNS;
using GameEngine.LNS;
using GameEngine.RendererNS;
using GameEngine.XML;
using GameEngine.MsgNS;
using GameEngine.CoreNS;
using Microsoft.Xna.Framework.Media;

namespace GameEngine.ScreenNS
{
    class MainMenuScreen : Screen
    {
        SimpleSprite Background = null;
        SimpleSprite BackgroundWithPromotion = null; 

        /// <summary>
        /// The one key used to activate, look up and delete the core; it must equal MainMenuCore's
        /// Key.
        /// </summary>
        public string CoreKey = "MainMenuCore";

        /// <summary>
        /// Key is set in the constructor, so it is available before Initialize runs.
        /// </summary>
        public MainMenuScreen() { Key = "MainMenuScreen"; }

        public override void Initialize()
        {
            base.Initialize();

            AfterTransitionOut = ScreenAfterTransitionOut.Delete;
        }

        public override void LoadContent()
        {
            Background = SpriteFTY.Instance.MainMenuScreenBackground();
            BackgroundWithPromotion = SpriteFTY.Instance.MainMenuScreenBackgroundWithPromotion();
        }

        public override void Destructor()
        {
          Background = null;
        }

        public override void EnterActiveState()
        {
           
            MediaPlayerF.Instance.PlaySong(SongL.Instance.IntroSong);

            MsgChangeCoreS msgChangeCore = new MsgChangeCoreS(CoreKey, CoreActiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msgChangeCore);

            // Sets.xml is re-read every time the menu becomes active, not only at start-up.
            XMLReaderF xmlReader = new XMLReaderF(@"Sets.xml");
            xmlReader.LoadSets();
        }
        

        public override void UpdateActiveState()
        {
            base.UpdateActiveState();
        }

        public override void DrawActiveState()
        {
            // The cast throws if another type is stored under CoreKey, and a null result fails at
            // the TitleMenu read.
            MainMenuCore core = (MainMenuCore)CoreM.Instance.GetCore(CoreKey);

            // Trial copies get the background that carries the promotion; full copies get the
            // plain one.
            if (Setting.Instance.IsTrialMode)
            {
                Renderer.Instance.Draw(BackgroundWithPromotion);
            }
            else
            {
        Renderer.Instance.Draw(Background);
            }
            
            Renderer.Instance.Draw(core.TitleMenu);
        }

        public override void ExitActiveState()
        {
 
            base.ExitActiveState();
        }

        public override void EnterInactiveState()
        {
            base.EnterInactiveState();
        }

        public override void UpdateInactiveState()
        {
            base.UpdateInactiveState();
        }

        public override void DrawInactiveState()
        {
            base.DrawInactiveState();
        }

        public override void ExitInactiveState()
        {
            base.ExitInactiveState();
        }

        public override void EnterTransitionInState()
        {
            base.EnterTransitionInState();
        }

        public override void UpdateTransitionInState()
        {
            base.UpdateTransitionInState();
        }

        public override void DrawTransitionInState()
        {
            base.DrawTransitionInState();
        }

        public override void ExitTransitionInState()
        {
            base.ExitTransitionInState();
        }

        public override void EnterTransitionOutState()
        {
            base.EnterTransitionOutState();
        }

        public override void UpdateTransitionOutState()
        {
            base.UpdateTransitionOutState();
        }

        public override void DrawTransitionOutState()
        {
            base.DrawTransitionOutState();
        }

        public override void ExitTransitionOutState()
        {
            // Unlike HowToPlayScreen, the base runs here before the messages are queued.
            base.ExitTransitionOutState();

            MsgAddScreen msgAddScreen = new MsgAddScreen(FTYNS.ScreenFTY.Instance.LoadingScreen(), 0);
            TriggerM.Instance.AddMsg(msgAddScreen);

            // Deleting by CoreKey drops the core that this screen activated on entry.
            MsgDeleteCore msgDeleteCore = new MsgDeleteCore(CoreKey, 0);
            TriggerM.Instance.AddMsg(msgDeleteCore);
        }
    }
}
