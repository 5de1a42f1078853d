/*
 * Shows the end-of-game results: a background, each of four players' names placed on a podium by
 * rank, a row of conjunction, score and points text under each name, and a winner animation with
 * an optional caption. LoadContent builds everything in a fixed order, since each piece of text is
 * placed from the one before it: names from podium anchors, conjunctions from names, scores from
 * conjunctions and points labels from scores. Ranks and scores come from the core registered as
 * "GameCore", which must exist and be a GameCore while content loads. Entering the active state
 * plays the ending song and activates "FinalScoreCore"; ending the transition out queues the
 * loading screen for the main menu, deletes both "FinalScoreCore" and "GameCore", and stops the
 * song.
 */
#region Using Directives

using System;

using Microsoft.Xna.Framework;

using GameEngine.AudioNS;
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.FTYNS;
using GameEngine.LNS;
using GameEngine.MsgNS;
using GameEngine.RendererNS;

#endregion // Using Directives

namespace GameEngine.ScreenNS
{

    internal class FinalScoreScreen : Screen
    {
        #region Properties

        private SimpleSprite Background { get; set; }
        
        #region Players Names

        /// <summary>
        /// Winner caption; it stays the empty text unless the winner is human and has a name other
        /// than their default name.
        /// </summary>
        private Text PlayerWinText { get; set; }

        /// <summary>
        /// Name texts; InitializePlayersNames sets their strings, and SetPlayersPositionsOnPodium
        /// then centres each on the anchor for its rank.
        /// </summary>
        private Text Player1 { get; set; }
        private Text Player2 { get; set; }
        private Text Player3 { get; set; }
        private Text Player4 { get; set; }

        #endregion // Players Names

        #region Conjuctions

        /// <summary>
        /// Conjunction texts, each placed 30 units below its player's name so that each row follows
        /// that player onto the podium.
        /// </summary>
        private Text With1 { get; set; }
        private Text With2 { get; set; }
        private Text With3 { get; set; }
        private Text With4 { get; set; }

        #endregion // Conjuctions

        #region Points Text

        /// <summary>
        /// Points labels, placed right after each score text, so their X depends on the width of
        /// the score string.
        /// </summary>
        private Text Points1 { get; set; }
        private Text Points2 { get; set; }
        private Text Points3 { get; set; }
        private Text Points4 { get; set; }

        #endregion // Points Text

        /// <summary>
        /// Podium anchors: X is the horizontal centre a name is centred on and Y is the top of the
        /// name.
        /// </summary>
        private Vector2 FirstPosition { get; set; }
        private Vector2 SecondPosition { get; set; }
        private Vector2 ThirdPosition { get; set; }
        private Vector2 FourthPosition { get; set; }

        /// <summary>
        /// Score texts, built by the same factory call as the conjunctions and then given the score
        /// string.
        /// </summary>
        private Text Player1Score { get; set; }
        private Text Player2Score { get; set; }
        private Text Player3Score { get; set; }
        private Text Player4Score { get; set; }

        /// <summary>
        /// Winner animation, chosen in InitializePlayerWin, advanced each active frame and drawn
        /// near the end of DrawActiveState.
        /// </summary>
        private Animation PlayerWin { get; set; }

        #endregion // Properties

        #region Constructor

        public FinalScoreScreen()
        {
            // Nothing else to do...
        }

        #endregion // Constructor

        #region Methods

        #region Virtual Methods

        #region Initialize

        /// <summary>
        /// The base runs first so the AfterTransitionOut and Key values set here are the ones kept.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            this.AfterTransitionOut = ScreenAfterTransitionOut.Delete;
            this.Key = "FinalScoreScreen";
        }

        #endregion // Initialize

        #region LoadContent

        /// <summary>
        /// The order matters: names get their strings before they are centred by HalfWidth, and
        /// scores get their real values before InitializePointsText reads their Width, so each
        /// points label starts at the end of the actual score.
        /// </summary>
        public override void LoadContent()
        {
            this.Background = SpriteFTY.Instance.FinalScoreScreenBackground();

            this.InitializePlayersNames();
            this.InitializePodiumPositions();
            this.SetPlayersPositionsOnPodium();
            this.InitializeWithText();
            this.InitializeScoreText();
            this.InitializePlayersScore();
            this.InitializePointsText();
            this.InitializePlayerWin();
        }

        #endregion // LoadContent

        #endregion // Virtual Methods

        #region Non - Virtual Methods

        /// <summary>
        /// The winner is the first player whose rank is 1, checked from player one to player four,
        /// so if ranks tie at 1 the lower-numbered player wins. A CPU winner gets a CPU-specific
        /// animation and no caption; a human with the default name gets a player-numbered animation
        /// and no caption; a human with a custom name gets the generic win animation and a caption
        /// built from that name.
        /// </summary>
        private void InitializePlayerWin()
        {
            // The cast throws InvalidCastException if the core registered as "GameCore" is not a
            // GameCore.
            GameCore game = (GameCore)CoreM.Instance.GetCore("GameCore");

            int p1position = game.GetPlayerOneRank();
            int p2position = game.GetPlayerTwoRank();
            int p3position = game.GetPlayerThreeRank();
            int p4position = game.GetPlayerFourRank();

            // Starting from the empty text lets the CPU branches leave the caption unset and still
            // draw nothing in its place.
            this.PlayerWinText = TextFTY.Instance.Empty();

            if (p1position == 1)
            {
                // A CPU winner is identified by the setting, not by its name, so a CPU slot shows
                // its own animation whatever name it has.
                if (!Setting.Instance.IsPlayer1Human)
                {
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_CPUEnzoWin();
                }
                else if (Setting.Instance.P1Name == Setting.Instance.DP1Name)
                {
                    this.PlayerWinText = TextFTY.Instance.Empty();
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_Player1Win();
                }
                else
                {
                    this.PlayerWinText = TextFTY.Instance.FinalScoreScreen_PlayerWin(Setting.Instance.P1Name);
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_Win();
                }
            }
            else if (p2position == 1)
            {
                if (!Setting.Instance.IsPlayer2Human)
                {
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_CPUDrewWin();
                }
                else if (Setting.Instance.P2Name == Setting.Instance.DP2Name)
                {
                    this.PlayerWinText = TextFTY.Instance.Empty();
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_Player2Win();
                }
                else
                {
                    this.PlayerWinText = TextFTY.Instance.FinalScoreScreen_PlayerWin(Setting.Instance.P2Name);
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_Win();
                }
            }
            else if (p3position == 1)
            {
                if (!Setting.Instance.IsPlayer3Human)
                {
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_CPUHeathWin();
                }
                else if (Setting.Instance.P3Name == Setting.Instance.DP3Name)
                {
                    this.PlayerWinText = TextFTY.Instance.Empty();
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_Player3Win();
                }
                else
                {
                    this.PlayerWinText = TextFTY.Instance.FinalScoreScreen_PlayerWin(Setting.Instance.P3Name);
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_Win();
                }
            }
            else if (p4position == 1)
            {
                if (!Setting.Instance.IsPlayer4Human)
                {
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_CPUJinderWin();
                }
                else if (Setting.Instance.P4Name == Setting.Instance.DP4Name)
                {
                    this.PlayerWinText = TextFTY.Instance.Empty();
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_Player4Win();
                }
                else
                {
                    this.PlayerWinText = TextFTY.Instance.FinalScoreScreen_PlayerWin(Setting.Instance.P4Name);
                    this.PlayerWin = AnimationFTY.Instance.FinalScore_Win();
                }
            }
        }

        /// <summary>
        /// Each text takes its style from its factory call and its string from the current
        /// settings; the strings must be set before SetPlayersPositionsOnPodium reads HalfWidth.
        /// </summary>
        private void InitializePlayersNames()
        {
            this.Player1 = TextFTY.Instance.ScoreScreen_PlayerOne();
            this.Player1.String = Setting.Instance.P1Name;

            this.Player2 = TextFTY.Instance.ScoreScreen_PlayerTwo();
            this.Player2.String = Setting.Instance.P2Name;

            this.Player3 = TextFTY.Instance.ScoreScreen_PlayerThree();
            this.Player3.String = Setting.Instance.P3Name;

            this.Player4 = TextFTY.Instance.ScoreScreen_PlayerFour();
            this.Player4.String = Setting.Instance.P4Name;
        }

        /// <summary>
        /// Anchors are derived from the viewport. For a 1280 by 720 viewport at the origin: first =
        /// (1280/2 - 10, 720 - 130) = (630, 590), second = (420, 600) and third = (840, 610). Width
        /// / 2 is integer division, so an odd width such as 1279 gives 639. The fourth anchor,
        /// (-1000, -1000), lies outside the view, so the fourth-placed row is drawn off screen.
        /// </summary>
        private void InitializePodiumPositions()
        {
            this.FirstPosition = new Vector2(ScreenM.Viewport.Width / 2 - 10,
                ScreenM.Viewport.Bounds.Bottom - 130);

            this.SecondPosition = new Vector2(this.FirstPosition.X - 210,
                this.FirstPosition.Y + 10);

            this.ThirdPosition = new Vector2(this.FirstPosition.X + 210,
                this.FirstPosition.Y + 20);

            this.FourthPosition = new Vector2(-1000, -1000);
        }

        /// <summary>
        /// Each name is centred on the anchor for its rank by taking HalfWidth off the anchor X.
        /// For example, a first-placed name with HalfWidth 40 lands at (590, 590) with the anchors
        /// above. Any rank outside 1 to 4 is treated like rank 4 and placed off screen.
        /// </summary>
        private void SetPlayersPositionsOnPodium()
        {
            GameCore game = (GameCore)CoreM.Instance.GetCore("GameCore");

            int p1position = game.GetPlayerOneRank();
            int p2position = game.GetPlayerTwoRank();
            int p3position = game.GetPlayerThreeRank();
            int p4position = game.GetPlayerFourRank();

            switch (p1position)
            {
                case 1:
                    this.Player1.Position = new Vector2(this.FirstPosition.X - this.Player1.HalfWidth, this.FirstPosition.Y);
                    break;
                case 2:
                    this.Player1.Position = new Vector2(this.SecondPosition.X - this.Player1.HalfWidth, this.SecondPosition.Y);
                    break;
                case 3:
                    this.Player1.Position = new Vector2(this.ThirdPosition.X - this.Player1.HalfWidth, this.ThirdPosition.Y);
                    break;
                case 4:
                    this.Player1.Position = new Vector2(this.FourthPosition.X - this.Player1.HalfWidth, this.FourthPosition.Y);
                    break;
                default:
                    this.Player1.Position = new Vector2(this.FourthPosition.X - this.Player1.HalfWidth, this.FourthPosition.Y);
                    break;
            }
            switch (p2position)
            {
                case 1:
                    this.Player2.Position = new Vector2(this.FirstPosition.X - this.Player2.HalfWidth, this.FirstPosition.Y);
                    break;
                case 2:
                    this.Player2.Position = new Vector2(this.SecondPosition.X - this.Player2.HalfWidth, this.SecondPosition.Y);
                    break;
                case 3:
                    this.Player2.Position = new Vector2(this.ThirdPosition.X - this.Player2.HalfWidth, this.ThirdPosition.Y);
                    break;
                case 4:
                    this.Player2.Position = new Vector2(this.FourthPosition.X - this.Player2.HalfWidth, this.FourthPosition.Y);
                    break;
                default:
                    this.Player2.Position = new Vector2(this.FourthPosition.X - this.Player2.HalfWidth, this.FourthPosition.Y);
                    break;
            }
            switch (p3position)
            {
                case 1:
                    this.Player3.Position = new Vector2(this.FirstPosition.X - this.Player3.HalfWidth, this.FirstPosition.Y);
                    break;
                case 2:
                    this.Player3.Position = new Vector2(this.SecondPosition.X - this.Player3.HalfWidth, this.SecondPosition.Y);
                    break;
                case 3:
                    this.Player3.Position = new Vector2(this.ThirdPosition.X - this.Player3.HalfWidth, this.ThirdPosition.Y);
                    break;
                case 4:
                    this.Player3.Position = new Vector2(this.FourthPosition.X - this.Player3.HalfWidth, this.FourthPosition.Y);
                    break;
                default:
                    this.Player3.Position = new Vector2(this.FourthPosition.X - this.Player3.HalfWidth, this.FourthPosition.Y);
                    break;
            }
            switch (p4position)
            {
                case 1:
                    this.Player4.Position = new Vector2(this.FirstPosition.X - this.Player4.HalfWidth, this.FirstPosition.Y);
                    break;
                case 2:
                    this.Player4.Position = new Vector2(this.SecondPosition.X - this.Player4.HalfWidth, this.SecondPosition.Y);
                    break;
                case 3:
                    this.Player4.Position = new Vector2(this.ThirdPosition.X - this.Player4.HalfWidth, this.ThirdPosition.Y);
                    break;
                case 4:
                    this.Player4.Position = new Vector2(this.FourthPosition.X - this.Player4.HalfWidth, this.FourthPosition.Y);
                    break;
                default:
                    this.Player4.Position = new Vector2(this.FourthPosition.X - this.Player4.HalfWidth, this.FourthPosition.Y);
                    break;
            }
        }

        /// <summary>
        /// Each conjunction starts 1.4 of its own widths to the left of its name's centre, so the
        /// row of conjunction, score and points text runs across that centre. For example, with a
        /// name centre of 630 and a conjunction width of 50, X = 630 - 70 = 560 and Y = name Y +
        /// 30. It reads the name positions, so it must run after SetPlayersPositionsOnPodium.
        /// </summary>
        private void InitializeWithText()
        {
            float separationFactor = 1.4f;

            this.With1 = TextFTY.Instance.FinalScoreScreen_With();
            this.With1.Position = new Vector2(
                this.Player1.Position.X + this.Player1.HalfWidth - (separationFactor * this.With1.Width),
                this.Player1.Position.Y + 30);

            this.With2 = TextFTY.Instance.FinalScoreScreen_With();
            this.With2.Position = new Vector2(
                this.Player2.Position.X + this.Player2.HalfWidth - (separationFactor * this.With2.Width),
                this.Player2.Position.Y + 30);

            this.With3 = TextFTY.Instance.FinalScoreScreen_With();
            this.With3.Position = new Vector2(
                this.Player3.Position.X + this.Player3.HalfWidth - (separationFactor * this.With3.Width),
                this.Player3.Position.Y + 30);

            this.With4 = TextFTY.Instance.FinalScoreScreen_With();
            this.With4.Position = new Vector2(
                this.Player4.Position.X + this.Player4.HalfWidth - (separationFactor * this.With4.Width),
                this.Player4.Position.Y + 30);
        }

        /// <summary>
        /// Each score text starts where its conjunction ends; continuing the example, 560 + 50 =
        /// 610 on the same Y. The strings are cleared here and filled by InitializePlayersScore,
        /// which must run before InitializePointsText.
        /// </summary>
        private void InitializeScoreText()
        {
            this.Player1Score = TextFTY.Instance.FinalScoreScreen_With();
            this.Player1Score.Position = new Vector2(
                this.With1.Position.X + this.With1.Width,
                this.With1.Position.Y);
            this.Player1Score.String = "";

            this.Player2Score = TextFTY.Instance.FinalScoreScreen_With();
            this.Player2Score.Position = new Vector2(
                this.With2.Position.X + this.With2.Width,
                this.With2.Position.Y);
            this.Player2Score.String = "";

            this.Player3Score = TextFTY.Instance.FinalScoreScreen_With();
            this.Player3Score.Position = new Vector2(
                this.With3.Position.X + this.With3.Width,
                this.With3.Position.Y);
            this.Player3Score.String = "";

            this.Player4Score = TextFTY.Instance.FinalScoreScreen_With();
            this.Player4Score.Position = new Vector2(
                this.With4.Position.X + this.With4.Width,
                this.With4.Position.Y);
            this.Player4Score.String = "";
        }

        /// <summary>
        /// Scores are read as numbers from the "GameCore" core and shown through ToString, so their
        /// widths depend on how many digits each score has.
        /// </summary>
        private void InitializePlayersScore()
        {
            GameCore game = (GameCore)CoreM.Instance.GetCore("GameCore");

            this.Player1Score.String = game.PlayerOneScore.ToString();
            this.Player2Score.String = game.PlayerTwoScore.ToString();
            this.Player3Score.String = game.PlayerThreeScore.ToString();
            this.Player4Score.String = game.PlayerFourScore.ToString();
        }

        /// <summary>
        /// Each points label starts at the right edge of its score text; a score text 36 wide at X
        /// 610 puts the label at 646. If this ran before the scores were filled in, the labels
        /// would be placed for empty strings and overlap the scores.
        /// </summary>
        private void InitializePointsText()
        {
            this.Points1 = TextFTY.Instance.FinalScoreScreen_Points();
            this.Points1.Position = new Vector2(
                this.Player1Score.Position.X + this.Player1Score.Width,
                this.Player1Score.Position.Y);

            this.Points2 = TextFTY.Instance.FinalScoreScreen_Points();
            this.Points2.Position = new Vector2(
                this.Player2Score.Position.X + this.Player2Score.Width,
                this.Player2Score.Position.Y);

            this.Points3 = TextFTY.Instance.FinalScoreScreen_Points();
            this.Points3.Position = new Vector2(
                this.Player3Score.Position.X + this.Player3Score.Width,
                this.Player3Score.Position.Y);

            this.Points4 = TextFTY.Instance.FinalScoreScreen_Points();
            this.Points4.Position = new Vector2(
                this.Player4Score.Position.X + this.Player4Score.Width,
                this.Player4Score.Position.Y);
        }

        #endregion // Non - Virtual Methods

        #region States

        #region Active

        #region Enter

        /// <summary>
        /// The song starts on entering the active state and is stopped in ExitTransitionOutState;
        /// the core change is queued with a dispatch time of 0.
        /// </summary>
        public override void EnterActiveState()
        {
            MediaPlayerF.Instance.PlaySong(SongL.Instance.EndingSong);

            // Add The Core Of Final Score Screen
            MsgChangeCoreS msg = new MsgChangeCoreS("FinalScoreCore",
                            CoreActiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msg);
        }

        #endregion // Enter

        #region Update

        /// <summary>
        /// Only the winner animation is advanced, and the base update is not called; everything
        /// else on this screen is static.
        /// </summary>
        public override void UpdateActiveState()
        {
            this.PlayerWin.Update();
        }

        #endregion // Update

        #region Draw

        /// <summary>
        /// Rows are drawn in groups: background, names, conjunctions, scores, points labels, then
        /// the winner animation and its caption.
        /// </summary>
        public override void DrawActiveState()
        {
            // Draw the Background
            Renderer.Instance.Draw(this.Background);

            // Draw Players Name
            Renderer.Instance.Draw(this.Player1);
            Renderer.Instance.Draw(this.Player2);
            Renderer.Instance.Draw(this.Player3);
            Renderer.Instance.Draw(this.Player4);

            // Draw Conjuctions
            Renderer.Instance.Draw(this.With1);
            Renderer.Instance.Draw(this.With2);
            Renderer.Instance.Draw(this.With3);
            Renderer.Instance.Draw(this.With4);

            // Draw Scores
            Renderer.Instance.Draw(this.Player1Score);
            Renderer.Instance.Draw(this.Player2Score);
            Renderer.Instance.Draw(this.Player3Score);
            Renderer.Instance.Draw(this.Player4Score);

            // Draw Points
            Renderer.Instance.Draw(this.Points1);
            Renderer.Instance.Draw(this.Points2);
            Renderer.Instance.Draw(this.Points3);
            Renderer.Instance.Draw(this.Points4);

            Renderer.Instance.Draw(this.PlayerWin);
            Renderer.Instance.Draw(this.PlayerWinText);
        }

        #endregion // Draw

        #region Exit

        public override void ExitActiveState()
        {
            base.ExitActiveState();
        }

        #endregion // Exit

        #endregion // Active

        #region Inactive

        #region Enter

        public override void EnterInactiveState()
        {
            base.EnterInactiveState();
        }

        #endregion // Enter

        #region Update

        public override void UpdateInactiveState()
        {
            base.UpdateInactiveState();
        }

        #endregion // Update

        #region Draw

        public override void DrawInactiveState()
        {
            base.DrawInactiveState();
        }

        #endregion // Draw

        #region Exit

        public override void ExitInactiveState()
        {
            base.ExitInactiveState();
        }

        #endregion // Exit

        #endregion // Inactive

        #region Transition In

        #region Enter

        public override void EnterTransitionInState()
        {
            base.EnterTransitionInState();
        }

        #endregion // Enter

        #region Update

        public override void UpdateTransitionInState()
        {
            base.UpdateTransitionInState();
        }

        #endregion // Update

        #region Draw

        public override void DrawTransitionInState()
        {
            base.DrawTransitionInState();
        }

        #endregion // Draw

        #region Exit

        public override void ExitTransitionInState()
        {
            base.ExitTransitionInState();
        }

        #endregion // Exit

        #endregion // Transition In

        #region Transition Out

        #region Enter

        public override void EnterTransitionOutState()
        {
            base.EnterTransitionOutState();
        }

        #endregion // Enter

        #region Update

        public override void UpdateTransitionOutState()
        {
            base.UpdateTransitionOutState();
        }

        #endregion // Update

        #region Draw

        public override void DrawTransitionOutState()
        {
            base.DrawTransitionOutState();
        }

        #endregion // Draw

        #region Exit

        /// <summary>
        /// The next screen is named before the loading screen is queued. Both "FinalScoreCore" and
        /// "GameCore" are deleted, so the ranks and scores this screen read are gone once the
        /// messages are handled, and the base exit runs last, after the song is stopped.
        /// </summary>
        public override void ExitTransitionOutState()
        {

            ScreenM.Instance.NextScreenToShow = "MainMenuScreen";
            ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;

            //load MainMenu
            MsgAddScreen msgLoadingScreen = new MsgAddScreen(ScreenFTY.Instance.LoadingScreen(), 0);
            TriggerM.Instance.AddMsg(msgLoadingScreen);

            // Delete FinalScoreCore
            MsgDeleteCore msgDeleteFinalScoreCore = new MsgDeleteCore("FinalScoreCore", 0);
            TriggerM.Instance.AddMsg(msgDeleteFinalScoreCore);

            // Delete GameCore
            MsgDeleteCore msgDeleteGameCore = new MsgDeleteCore("GameCore", 0);
            TriggerM.Instance.AddMsg(msgDeleteGameCore);

            MediaPlayerF.Instance.StopSong();

            base.ExitTransitionOutState();
        }

        #endregion // Exit

        #endregion // Transition Out

        #endregion // States

        #endregion // Methods
    }
}
