/*
 * Shows the current round number between turns and decides where play goes next. On transitioning
 * in or becoming active, it reads GameCore's zero-based CurrentRoundIndex and displays it one
 * higher. While active, A queues a GameScreen load and starts the transition out. Start opens a
 * quit popup, where Back cancels and X loads the main menu. goToMain, set only from the popup,
 * decides in ExitTransitionOutState which screen the added LoadingScreen shows next and which
 * cores are deleted.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using GameEngine.CoreNS;
using GameEngine.RendererNS;
using GameEngine.MsgNS;
using GameEngine.ContentNS;
using Microsoft.Xna.Framework;
using GameEngine.FTYNS;
using GameEngine.TimeNS;

namespace GameEngine.ScreenNS
{
	internal class RoundScreen : Screen
	{
        #region Fields

        private SimpleSprite Background { get; set; }

        public Text RoundToDisplay { get; set; }
        public Text Round {get ; set;}
        private Text ContinueLine { get; set; }

        public bool isPopupActive;
        private SimpleSprite popup;
        /// <summary>
        /// Set only by choosing X in the popup. It stops further input handling and selects the
        /// main-menu branch on exit.
        /// </summary>
        public bool goToMain;

        private Timer timer;

        #endregion Fields

        #region Properties

        #endregion Properties

        #region Constructors

        public RoundScreen()
            : base()
		{ 
        }

        #endregion Constructors

        #region Methods

        public override void Initialize()
		{
            isPopupActive = false;
            goToMain = false;
            base.Initialize();
            AfterTransitionOut = Screen.ScreenAfterTransitionOut.Delete;
            Key = "RoundScreen";
		}

        public override void LoadContent()
        {
            // This must run before EnterActiveState and EnterTransitionInState, which use timer
            // and RoundToDisplay.
            popup = SpriteFTY.Instance.Popup();
            timer = new Timer(20000);
            RoundToDisplay = TextFTY.Instance.RoundScreen_CurrentRound();
            Round = TextFTY.Instance.RoundScreen_Round();
            ContinueLine = TextFTY.Instance.ContinueLine(); 
            Background = SpriteFTY.Instance.RoundScreenBackground();

        }

        private void UpdateRoundNumber()
        {
            // GetCore throws if no core has the key GameCore, and the cast throws if that core is
            // not a GameCore. For example, a CurrentRoundIndex of 0 shows 1, and an index of 2
            // shows 3.
            GameCore gameCore = (GameCore)CoreM.Instance.GetCore("GameCore");
            int roundNumber = gameCore.CurrentRoundIndex +1;
            RoundToDisplay.String = roundNumber.ToString();
        }

        public override void EnterActiveState() 
        {
            UpdateRoundNumber();
            timer.Start();
            base.EnterActiveState();
        }

        public override void UpdateActiveState()
        {
            // Once goToMain is set, all input handling and base.UpdateActiveState are skipped
            // while the screen heads out.
            if (!goToMain)
            {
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
                    // A is checked first and Start only in its else branch, so when both arrive in
                    // the same frame, only A acts.
                    if (Player1234Input.A.IsPressed())
                    {
                        Continue();
                    }
                    else if (Player1234Input.Start.IsPressed())
                    {
                        goToMain = false;
                        isPopupActive = true;
                    }
                }
                base.UpdateActiveState();


            }
			
		}

        private void GoToMainMenu()
        {
            isPopupActive = false;
            LoadingCore.Instance.Load(CoreFTY.Instance.MainMenuCore());
            LoadingCore.Instance.Load(ScreenFTY.Instance.MainMenuScreen());
            // RoundCore is named explicitly because Key here names the screen, not the core.
            MsgChangeCoreS msgCS = new MsgChangeCoreS("RoundCore", CoreInactiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msgCS);
            MsgChangeScreenS msg2 = new MsgChangeScreenS("RoundScreen", ScreenTransitionOutS.Instance, 0);
            TriggerM.Instance.AddMsg(msg2);
        }

        private void Continue()
        {
            // Only GameScreen is loaded. goToMain stays false, so ExitTransitionOutState takes the
            // game branch.
            LoadingCore.Instance.Load(ScreenFTY.Instance.GameScreen());
            MsgChangeScreenS msg = new MsgChangeScreenS(this.Key, ScreenTransitionOutS.Instance, 0);
            TriggerM.Instance.AddMsg(msg);
        }

        public override void DrawActiveState()
        {
            Renderer.Instance.Draw(Background);
            Renderer.Instance.Draw(Round);
            Renderer.Instance.Draw(RoundToDisplay);
            // The popup sprite is drawn only while isPopupActive, after the round texts.
            if (isPopupActive) Renderer.Instance.Draw(popup);
   
            base.DrawActiveState();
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
            // Stops whatever song was playing before the round number is refreshed and the
            // transition starts.
            AudioNS.MediaPlayerF.Instance.StopSong();
            UpdateRoundNumber();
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
            // Both branches add a fresh LoadingScreen and point ScreenM at the screen it should
            // show next. The main-menu branch also deletes GameCore. The game branch deletes only
            // RoundCore, so GameCore and its round index remain for GameScreen.
            if (goToMain)
            {
                MsgAddScreen msgAS = new MsgAddScreen(ScreenFTY.Instance.LoadingScreen(), 0);
                TriggerM.Instance.AddMsg(msgAS);
                ScreenM.Instance.NextScreenToShow = "MainMenuScreen";
                ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;
                MsgDeleteCore msg3 = new MsgDeleteCore("GameCore", 0);
                TriggerM.Instance.AddMsg(msg3);
                MsgDeleteCore msg4 = new MsgDeleteCore("RoundCore", 0);
                TriggerM.Instance.AddMsg(msg4);
            }
            else
            {
                MsgAddScreen msgAS = new MsgAddScreen(ScreenFTY.Instance.LoadingScreen(), 0);
                TriggerM.Instance.AddMsg(msgAS);
                ScreenM.Instance.NextScreenToShow = "GameScreen";
                ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;
                MsgDeleteCore msg4 = new MsgDeleteCore("RoundCore", 0);
                TriggerM.Instance.AddMsg(msg4);
            }

            base.ExitTransitionOutState();
        }

        #endregion Methods
    }
}
