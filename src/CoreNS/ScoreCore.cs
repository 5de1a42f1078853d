/*
 * Core for the score screen shown after a round. Initialize compares GameCore's player choices
 * with the round's good answer and gives each matching player Setting.PointEarnedPerRound pending
 * points. While active, pending points move into GameCore's scores one per player on each
 * ScoreTimer tick, with a sound, until A is pressed. A loads the next round, or the final score
 * after the last round, and makes this core inactive. Start opens a popup in which Back closes it
 * and X goes to the main menu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

using GameEngine.CoreNS;
using GameEngine.FTYNS;
using GameEngine.MsgNS;
using GameEngine.ScreenNS;
using GameEngine.ContentNS;
using GameEngine.RendererNS;
using GameEngine.LNS;
using GameEngine.TimeNS;
using GameEngine.MathNS;
using GameEngine.AudioNS;


//######################################################
namespace GameEngine.CoreNS
{
    /// <summary>
    /// The Core actually handling the score where point are given to each player and sounds are played
    /// </summary>
    public class ScoreCore : Core
    {
        #region Data members

        /// <summary>
        /// Set when the popup's X choice sends the player to the main menu; cleared on Back and
        /// when the popup opens.
        /// </summary>
        public bool goToMain;

        /// <summary>
        /// While true, UpdateActiveState reads only the popup's Back and X inputs, and no points
        /// are counted.
        /// </summary>
        public bool isPopupActive;

        #region Waiting times

        /// <summary>
        /// Built in Initialize from waitTime (20000 ms) and started on entering the active state.
        /// </summary>
        Timer updateTimer;
        /// <summary>
        /// Paces the count-up: each time its wait ends, Continue moves one point per player and
        /// restarts it.
        /// </summary>
        Timer scoreTimer;

        double waitTimeValue;
        double scoreSpeedValue;

        #endregion

        #region PointEarned

        /// <summary>
        /// Points still to be credited to player one this round; counted down to zero as they move
        /// into GameCore.PlayerOneScore.
        /// </summary>
        private int player1PointEarned;
        private int player2PointEarned;
        private int player3PointEarned;
        private int player4PointEarned;

        #endregion


        #endregion //_________End Data members

        #region Properties

        private Timer UpdateTimer
        {
            get { return updateTimer; }
            set { updateTimer = value; }
        }
        private Timer ScoreTimer
        {
            get { return scoreTimer; }
            set { scoreTimer = value; }
        }

        private double waitTime
        {
            get { return waitTimeValue; }
            set { waitTimeValue = value; }
        }

        private double scoreSpeed
        {
            get { return scoreSpeedValue; }
            set { scoreSpeedValue = value; }
        }

        public int Player1PointEarned
        {
            get { return player1PointEarned; }
            set { player1PointEarned = value; }
        }
        public int Player2PointEarned
        {
            get { return player2PointEarned; }
            set { player2PointEarned = value; }
        }
        public int Player3PointEarned
        {
            get { return player3PointEarned; }
            set { player3PointEarned = value; }
        }
        public int Player4PointEarned
        {
            get { return player4PointEarned; }
            set { player4PointEarned = value; }
        }

        #endregion //_________End Properties

        #region Constructor

        public ScoreCore
        (
            //void
        ) // _end params
            : base //Constructor
            (
            //void
            )
        {
        } // _End constructor

        #endregion //_________End Constructor


        //####################################
        #region public void Initialize()
        //####################################
        public override void Initialize()
        {
            this.goToMain = false;
            this.isPopupActive = false;

            // GameCore is looked up by key and cast, so it must already be registered with CoreM
            // when this core initializes.
            GameCore gameCore = (GameCore)CoreM.Instance.GetCore("GameCore");

            // Key used to address this core's own state-change messages in GoToMainMenu and
            // Continue.
            this.Key = "ScoreCore";

            // Set the waitTime in ms 
            this.waitTime = 20000;
            // Milliseconds between point ticks.
            this.scoreSpeed = 300;

            // Create timers
            this.UpdateTimer = new Timer(this.waitTime);
            this.ScoreTimer = new Timer(this.scoreSpeed);


            // Zeroed first so a player with a wrong choice earns nothing. The checks below set
            // points only for correct choices, each getting the same PointEarnedPerRound.
            this.Player1PointEarned = 0;
            this.Player2PointEarned = 0;
            this.Player3PointEarned = 0;
            this.Player4PointEarned = 0;

            // Calculate point earned
            if (gameCore.Player1Choice == gameCore.CurrentRound.GoodAnswer)
            {
                this.Player1PointEarned = Setting.Instance.PointEarnedPerRound;
            }
            if (gameCore.Player2Choice == gameCore.CurrentRound.GoodAnswer)
            {
                this.Player2PointEarned = Setting.Instance.PointEarnedPerRound;
            }
            if (gameCore.Player3Choice == gameCore.CurrentRound.GoodAnswer)
            {
                this.Player3PointEarned = Setting.Instance.PointEarnedPerRound;
            }
            if (gameCore.Player4Choice == gameCore.CurrentRound.GoodAnswer)
            {
                this.Player4PointEarned = Setting.Instance.PointEarnedPerRound;
            }


        }
        #endregion

        //####################################
        #region public void LoadContent()
        //####################################
        public override void LoadContent()
        {

        }
        #endregion

        //####################################
        #region public void Destructor()
        //####################################
        public override void Destructor()
        {

        }
        #endregion

        #region Active State

        //####################################
        #region public void EnterActiveState()
        //####################################
        public override void EnterActiveState()
        {
            // Both timers count from entry into the active state, so the first point tick comes
            // 300 ms later.
            UpdateTimer.Start();
            ScoreTimer.Start();
        }
        #endregion

        //####################################
        #region public void UpdateActiveState()
        //####################################
        public override void UpdateActiveState()
        {
            // No input is read while the system guide overlay is visible, so presses meant for it
            // do not affect the popup or the scoring.
            if (!Guide.IsVisible)
            {
                if (this.isPopupActive)
                {
                    // Back is checked before X, so if both are pressed on one frame the popup only
                    // closes.
                    if (Player1234Input.Back.IsPressed())
                    {
                        this.isPopupActive = false;
                        this.goToMain = false;
                    }
                    else if (Player1234Input.X.IsPressed())
                    {
                        this.goToMain = true;
                        this.GoToMainMenu();
                    }
                }
                else
                {
                    // Continue still runs on the frame Start opens the popup, so an A press or a
                    // point tick on that frame is handled. Later frames skip it while the popup
                    // stays open.
                    if (Player1234Input.Start.IsPressed())
                    {
                        this.goToMain = false;
                        this.isPopupActive = true;
                    }

                    this.Continue();
                }
            }
        }
        #endregion

        //####################################
        #region private void GoToMainMenu()
        //####################################
        private void GoToMainMenu()
        {
            this.isPopupActive = false;
            // Instantiates Core and Screen for others menu
            LoadingCore.Instance.Load(CoreFTY.Instance.MainMenuCore());
            // The main menu core and screen are given to LoadingCore first. The two messages below
            // then set this core inactive and put the screen named "ScoreScreen" into its
            // transition-out state.
            LoadingCore.Instance.Load(ScreenFTY.Instance.MainMenuScreen());

            // change to inactive state
            var coreState = new MsgChangeCoreS(this.Key, CoreInactiveS.Instance, 0);
            // The state change is queued with TriggerM rather than made here.
            TriggerM.Instance.AddMsg(coreState);

            // The screen is addressed by the literal key "ScoreScreen", which must match the score
            // screen's key.
            var screenState = new MsgChangeScreenS("ScoreScreen", ScreenTransitionOutS.Instance, 0);
            TriggerM.Instance.AddMsg(screenState);
        }
        #endregion

        //####################################
        #region private void Continue()
        //####################################
        private void Continue()
        {
            // GameCore is fetched again from CoreM by key on each call.
            GameCore gameCore = (GameCore)CoreM.Instance.GetCore("GameCore");

            bool AButtonPressed = Player1234Input.A.IsPressed();
            bool allPointsGiven = true;


            // An A press moves on at once, even while points are still pending.
            if (AButtonPressed && allPointsGiven)
            {
                // After the last round, the final score core and screen load next; otherwise a new
                // round core and screen load.
                if (gameCore.IsLastRoundDone())
                {                    
                    
                    LoadingCore.Instance.Load(CoreFTY.Instance.FinalScoreCore());
                    LoadingCore.Instance.Load(ScreenFTY.Instance.FinalScoreScreen());

                    // Give all point to player without transition
                    gameCore.PlayerOneScore += this.Player1PointEarned;
                    gameCore.PlayerTwoScore += this.Player2PointEarned;
                    gameCore.PlayerThreeScore += this.Player3PointEarned;
                    gameCore.PlayerFourScore += this.Player4PointEarned;

                    // Set previous Earned point to 0
                    this.Player1PointEarned = 0;
                    // Zeroing after crediting keeps ExitActiveState, which adds whatever is still
                    // pending, from crediting these points a second time.
                    this.Player2PointEarned = 0;
                    this.Player3PointEarned = 0;
                    this.Player4PointEarned = 0;
                    
                }
                else
                {
                    // Instantiates the Core and Screen we are going to
                    LoadingCore.Instance.Load(CoreFTY.Instance.RoundCore());
                    // Here pending points are not zeroed, so ExitActiveState adds whatever remains
                    // to GameCore's scores.
                    LoadingCore.Instance.Load(ScreenFTY.Instance.RoundScreen());

                }

                // inactive state
                var coreState = new MsgChangeCoreS(this.Key, CoreInactiveS.Instance, 0);
                // Both branches end the same way: this core goes inactive and "ScoreScreen"
                // transitions out.
                TriggerM.Instance.AddMsg(coreState);

                var screenState = new MsgChangeScreenS("ScoreScreen", ScreenTransitionOutS.Instance, 0);
                TriggerM.Instance.AddMsg(screenState);

            }
            else
            {
                // One tick gives each player with points left one point. For example, a player
                // with 3 pending gets them over three ticks, 300 ms apart. The sound plays after
                // the first two ticks, when points remain, but not after the third, when all reach
                // zero.
                if (ScoreTimer.IsWaitingTimeOver)
                {
                    if (this.Player1PointEarned >0)
                    {
                        this.Player1PointEarned -=  1;
                        gameCore.PlayerOneScore += 1;
                    }
                    if (this.Player2PointEarned >0)
                    {
                        this.Player2PointEarned -=  1;
                        gameCore.PlayerTwoScore += 1;
                    }
                    if (this.Player3PointEarned >0)
                    {
                        this.Player3PointEarned -=  1;
                        gameCore.PlayerThreeScore += 1;
                    }
                    if (this.Player4PointEarned >0)
                    {
                        this.Player4PointEarned -=  1;
                        gameCore.PlayerFourScore += 1;
                    }
                    if( this.Player4PointEarned >0 ||
                        this.Player3PointEarned >0 ||
                        this.Player2PointEarned >0 ||
                        this.Player1PointEarned >0 )
                    {
                        PlaySoundEffect();
                    }

                    // Restarted on every expiry, even when nothing is left, so ticks keep coming
                    // every 300 ms.
                    this.ScoreTimer.Start();
                }
            }

        }
        #endregion


        #endregion


        #region inactive State

        //####################################
        #region public void EnterInactiveState()
        //####################################
        public override void EnterInactiveState()
        {
        }
        #endregion

        //####################################
        #region public void UpdateInactiveState()
        //####################################
        public override void UpdateInactiveState()
        {
        }
        #endregion

        #endregion

        //####################################
        #region public void ExitActiveState()
        //####################################
        public override void ExitActiveState()
        {
            // Adds whatever is still pending to GameCore's scores, so points not yet counted up
            // when this runs are not lost.
            GameCore gameCore = (GameCore)CoreM.Instance.GetCore("GameCore");

            // Set all point earned to Player
            gameCore.PlayerOneScore += this.Player1PointEarned;
            gameCore.PlayerTwoScore += this.Player2PointEarned;
            gameCore.PlayerThreeScore += this.Player3PointEarned;
            gameCore.PlayerFourScore += this.Player4PointEarned;


        }
        #endregion


        //####################################
        #region public void ExitInactiveState()
        //####################################
        public override void ExitInactiveState()
        {
        }
        #endregion


        //####################################
        #region public void Update()
        //####################################
        public override void Update()
        {
            //      Update StateMachine
            StateMachine.Update();
        }
        #endregion


        //####################################
        #region private void PlaySoundEffect()
        //####################################
        private static void PlaySoundEffect()
        {
            // Plays the "Point 02" sound from Sounds/SoundEffects once per tick that leaves points
            // pending.
            var soundEffect = ContentP.Instance.SoundEffect("Point 02");
            MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
        }
        #endregion

    } // end class ScoreCore
} // end namespace GameEngine.CoreNS
