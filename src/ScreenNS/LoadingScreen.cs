/*
 * Shows while LoadingCore works and hands off to the next screen once loading is done. Each active
 * update checks IsThereSomethingLoading; when nothing is loading, it queues its own
 * transition-out. On leaving that transition, it queues a change of ScreenM.NextScreenToShow into
 * NextScreenToShowState, so callers must set both values before adding this screen.
 */
using Microsoft.Xna.Framework.Graphics;
using GameEngine.ScreenNS;
using GameEngine.FTYNS;
using GameEngine.ContentNS;
using GameEngine.RendererNS;
using GameEngine.CoreNS;
using Microsoft.Xna.Framework;
using GameEngine.InputNS;
using GameEngine.MsgNS;
using GameEngine.TimeNS;
using GameEngine.AudioNS;
using GameEngine.LNS;

namespace GameEngine.ScreenNS
{
    public class LoadingScreen : Screen
    {
        #region Fields

        public static readonly LoadingScreen Instance = new LoadingScreen();

        #endregion Fields

        #region Properties

        private SimpleSprite Background { get; set; }
        private SpriteFont Font { get; set; }
        private string LoadingMessage { get; set; }
        private string CurentMessageOnScreen { get; set; }

        #endregion Properties

        #region Constructors

        public LoadingScreen()
            : base()
        {
            Key = "LoadingScreen";
            Font = FontL.Instance.Arial20;
            LoadingMessage = "Loading... Please wait.";
            Background = SpriteFTY.Instance.LoadingScreenBackground();

            CurentMessageOnScreen = LoadingMessage;

            // Runs base initialization after Key and the assets have been set.
            base.Initialize();
        }

        #endregion Constructors

        #region Methods

        public override void UpdateActiveState()
        {
            if (LoadingCore.Instance.IsThereSomethingLoading == false)
            {
                // A message is queued on every call made while nothing is loading, until the
                // screen leaves the active state.
                MsgChangeScreenS msg = new MsgChangeScreenS(Key, ScreenTransitionOutS.Instance, 0);
                TriggerM.Instance.AddMsg(msg);
            }
        }

        public override void DrawActiveState()
        {
        }

        public override void ExitTransitionOutState()
        {
            base.ExitTransitionOutState();

            // Uses the destination stored on ScreenM before this screen was added, for example
            // GameScreen on RoundScreen's continue path.
            MsgChangeScreenS msgChangeScreenS = new MsgChangeScreenS(ScreenM.Instance.NextScreenToShow, ScreenM.Instance.NextScreenToShowState, 0);
            TriggerM.Instance.AddMsg(msgChangeScreenS);
        }

        #endregion Methods
    }
}
