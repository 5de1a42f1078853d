/*
 * Runs the how-to-play step. While active, it pauses music when the guide overlay opens and
 * resumes it when the overlay closes. It also reads shared player input to continue to the round
 * or to open a quit popup. Continue and GoToMainMenu both queue the next core and screen with
 * LoadingCore, then send messages that make this core inactive and move HowToPlayScreen into
 * transition-out. Initialize must run before EnterActiveState, because it creates the Timer that
 * entering starts.
 */
using Microsoft.Xna.Framework.Graphics;
using GameEngine.CoreNS;
using GameEngine.ScreenNS;
using GameEngine.RendererNS;
using GameEngine.MsgNS;
using GameEngine.ContentNS;
using Microsoft.Xna.Framework;
using GameEngine.InputNS;
using GameEngine.FTYNS;
using GameEngine.TimeNS;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using GameEngine.AudioNS;

namespace GameEngine.CoreNS
{
    public class HowToPlayCore : Core
    {
        #region Fields

        #endregion Fields

        #region Properties

        private Timer Timer { get; set; }
        private double waitTime { get; set; }
        /// <summary>
        /// Records whether Guide was visible last frame, so pause and resume run once per open or
        /// close instead of on every frame.
        /// </summary>
        public bool wasGuidePreviouslyVisible;
        public int numberAPressed;
        public bool goToMain;
        public bool isPopupActive;

        #endregion Properties

        #region Constructors

        public HowToPlayCore()
            : base()
        {

        }

        #endregion Constructors

        #region Methods

        public override void Initialize()
        { 
            wasGuidePreviouslyVisible = false;
            numberAPressed = 0;
            goToMain = false;
            isPopupActive = false;
            // This Key names the core in the MsgChangeCoreS messages that Continue and
            // GoToMainMenu send.
            Key = "HowToPlayCore";
            waitTime = 300000;
            Timer = new Timer(waitTime);

        }

        public override void LoadContent()
        {
         
        }

        public override void Destructor()
        {
        }

        public override void EnterActiveState()
        {
            Timer.Start();
        }

        public override void UpdateActiveState()
        {
            if (Guide.IsVisible && !wasGuidePreviouslyVisible)
            {
                MediaPlayer.Pause();
                wasGuidePreviouslyVisible = true;
            }
            else if (!Guide.IsVisible && wasGuidePreviouslyVisible)
            {
                wasGuidePreviouslyVisible = false;
                MediaPlayer.Resume(); 
            }

            // While the popup is open, A and Start are ignored: Back closes the popup and X leaves
            // for the main menu.
            if (isPopupActive) 
            {
                if (Player1234Input.Back.IsPressed())
                {
                    isPopupActive = false;
                    goToMain = false;
                }
                else if (Player1234Input.X.IsPressed())
                {
                    goToMain = true;
                    GoToMainMenu();
                }
            }
            else
            {
                if (Player1234Input.A.IsPressed())
                {
                    goToMain = false;
                    // Counts A presses and caps the count at 3, so Continue fires its load exactly
                    // on the second press; later presses do nothing.
                    numberAPressed++;
                    if (numberAPressed > 3) numberAPressed = 3;
                    Continue();
                }
                // Start is checked independently of A, so pressing both in the same frame counts
                // the A press and also opens the popup.
                if (Player1234Input.Start.IsPressed())
                {
                    goToMain = false;
                   isPopupActive = true;
                }
            }
        }

        private void GoToMainMenu()
        {
            isPopupActive = false;
            // Queues the main menu core and screen, then deactivates this core and starts the
            // screen's transition out. The screen name is written out here rather than taken from
            // Key, which names the core.
            LoadingCore.Instance.Load(CoreFTY.Instance.MainMenuCore());
            LoadingCore.Instance.Load(ScreenFTY.Instance.MainMenuScreen());
            MsgChangeCoreS msgCS = new MsgChangeCoreS(this.Key, CoreInactiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msgCS);
            MsgChangeScreenS msg2 = new MsgChangeScreenS("HowToPlayScreen", ScreenTransitionOutS.Instance, 0);
            TriggerM.Instance.AddMsg(msg2);
        }


        private void Continue()
        {
            // Same hand-off as GoToMainMenu, but it loads RoundCore and RoundScreen instead.
            if (numberAPressed == 2) {
                LoadingCore.Instance.Load(CoreFTY.Instance.RoundCore());
                LoadingCore.Instance.Load(ScreenFTY.Instance.RoundScreen());
                MsgChangeCoreS msgCS = new MsgChangeCoreS(this.Key, CoreInactiveS.Instance, 0);
                TriggerM.Instance.AddMsg(msgCS);
                MsgChangeScreenS msg2 = new MsgChangeScreenS("HowToPlayScreen", ScreenTransitionOutS.Instance, 0);
                TriggerM.Instance.AddMsg(msg2);
            }
            
        }

        public override void ExitActiveState()
        {

        }

        public override void EnterInactiveState()
        {

        }

        public override void UpdateInactiveState()
        {
        }

        public override void ExitInactiveState()
        {

        }

        public override void Update()
        {
            StateMachine.Update();
        }

        #endregion Methods
    }
}
