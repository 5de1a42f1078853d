namespace GameEngine.CoreNS {
    using GameEngine.FTYNS;
    using GameEngine.LNS;
    using GameEngine.MathNS;
    using GameEngine.ScreenNS;
    using GameEngine.ContentNS;
    using GameEngine.MsgNS;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.GamerServices;
    using GameEngine.TimeNS;
    /// <summary>
    ///This core holds all data and function for the main game
    /// </summary>
    public class GameCore : Core {
        #region Fields

        /// <summary>
        /// Set while the system guide is open, so each open and close is handled only once rather
        /// than every frame.
        /// </summary>
        public bool wasGuidePreviouslyVisible;
        public bool goToMain;
        /// <summary>
        /// True while the pause popup is shown. Sound and timer stay paused until Back is pressed,
        /// even after the guide closes.
        /// </summary>
        public bool isPopupActive;
        /// <summary>
        /// Each didChose flag is true only in the frame that player's choice was set, because every
        /// update clears it first.
        /// </summary>
        public bool player1didChose;
        public bool player2didChose;
        public bool player3didChose;
        public bool player4didChose;
        private Set currentSet;
        private int currentRoundIndex;
        private SoundEffect currentSoundEffect;
        private SoundEffectInstance currentSoundEffectInstance;
        private int playerOneScore;
        private int playerTwoScore;
        private int playerThreeScore;
        private int playerFourScore;

        #endregion


        #region Properties
        /// <summary>
        /// Property for the timer for the players.
        /// </summary>
        public Timer Timer { get; internal set; }
        /// <summary>
        /// Property for the timer for the AI 1.
        /// </summary>
        public Timer AI1Timer { get; internal set; }
        /// <summary>
        /// Property for the timer for the AI 2.
        /// </summary>
        public Timer AI2Timer { get; internal set; }
        /// <summary>
        /// Property for the timer for the AI 3.
        /// </summary>
        public Timer AI3Timer { get; internal set; }
        /// <summary>
        /// Property for the timer for the AI 4.
        /// </summary>
        public Timer AI4Timer { get; internal set; }
        /// <summary>
        /// The current set.
        /// </summary>
        public Set CurrentSet {
            get { return currentSet; }
            set { currentSet = value; }
        }
        /// <summary>
        /// The index of the current round in the current set.
        /// </summary>
        public int CurrentRoundIndex {
            get { return currentRoundIndex; }
            set { currentRoundIndex = value; }
        }
        /// <summary>
        /// The current round.
        /// </summary>
        public GameRound CurrentRound {
            get {
                return CurrentSet.GetRound(CurrentRoundIndex);
            }
        }
        /// <summary>
        /// The current sound effect being played.
        /// </summary>
        public SoundEffect CurrentSoundEffect {
            get { return currentSoundEffect; }
            set { currentSoundEffect = value; }
        }
        /// <summary>
        /// The instance of the current sound effect.
        /// </summary>
        public SoundEffectInstance CurrentSoundEffectInstance {
            get { return currentSoundEffectInstance; }
            set { currentSoundEffectInstance = value; }
        }
        /// <summary>
        /// The choice of player 1.
        /// </summary>
        public Choice Player1Choice { get; internal set; }
        /// <summary>
        /// The choice of player 2.
        /// </summary>
        public Choice Player2Choice { get; internal set; }
        /// <summary>
        /// The choice of player 3.
        /// </summary>
        public Choice Player3Choice { get; internal set; }
        /// <summary>
        /// The choice of player 4.
        /// </summary>
        public Choice Player4Choice { get; internal set; }

        /// <summary>
        /// The score of player 1.
        /// </summary>
        public int PlayerOneScore {
            get { return playerOneScore; }
            set { playerOneScore = value; }
        }
        /// <summary>
        /// The score of player 2.
        /// </summary>
        public int PlayerTwoScore {
            get { return playerTwoScore; }
            set { playerTwoScore = value; }
        }
        /// <summary>
        /// The score of player 3.
        /// </summary>
        public int PlayerThreeScore {
            get { return playerThreeScore; }
            set { playerThreeScore = value; }
        }
        /// <summary>
        /// The score of player 4.
        /// </summary>
        public int PlayerFourScore {
            get { return playerFourScore; }
            set { playerFourScore = value; }
        }

        #endregion


        #region Methods
        /// <summary>
        /// Cosntructor for the GameCore
        /// </summary>
        /// <param name="set">The set to play.</param>
        public GameCore(Set set) {
            Key = "GameCore";
            CurrentSet = set;
        }
        /// <summary>
        /// Initializes all data in the core.
        /// </summary>
        public override void Initialize() {
            #region Fields
            wasGuidePreviouslyVisible = false;
            goToMain = false;
            isPopupActive = false;
            player1didChose = false;
            player3didChose = false;
            player4didChose = false;
            player2didChose = false;
            #endregion

            #region Properties

            CurrentRoundIndex = 0;
            PlayerOneScore = 0;
            PlayerTwoScore = 0;
            PlayerThreeScore = 0;
            PlayerFourScore = 0;
            int roundTime = Setting.Instance.RoundTimeInMilliseconds;
            // Only Timer ends the round. The AI timers get new random durations each time
            // StartTimers runs.
            Timer = new Timer(roundTime);
            AI1Timer = new Timer(roundTime);
            AI2Timer = new Timer(roundTime);
            AI3Timer = new Timer(roundTime);
            AI4Timer = new Timer(roundTime);
            Player1Choice = Choice.Nothing;
            Player2Choice = Choice.Nothing;
            Player3Choice = Choice.Nothing;
            Player4Choice = Choice.Nothing;


            // Starts on a looping silent instance so that Pause, Resume and Stop in
            // UpdateActiveState have an instance to act on before the first round plays.
            CurrentSoundEffect = SoundEffectL.Instance.Silence;
            CurrentSoundEffectInstance = CurrentSoundEffect.CreateInstance();
            CurrentSoundEffectInstance.IsLooped = true;
            #endregion
        }
        /// <summary>
        /// Load the images and sounds to be played.
        /// </summary>
        public override void LoadContent() {
        }
        /// <summary>
        /// Release all memory of the core.
        /// </summary>
        public override void Destructor() {
            Timer = null;
        }
        /// <summary>
        /// Test if all rounds are done.
        /// </summary>
        /// <returns>True if all rounds are done, false otherwise.</returns>
        public bool IsLastRoundDone() {
            // Indexes are zero based. With 5 rounds, index 4 gives 4 + 1 >= 5, which is true.
            return (CurrentRoundIndex + 1) >= Setting.Instance.NumberOfRound;
        }
        /// <summary>
        /// Reset the players choice and restart the timers.
        /// </summary>
        public override void EnterActiveState() {
            Player1Choice = Choice.Nothing;
            Player2Choice = Choice.Nothing;
            Player3Choice = Choice.Nothing;
            Player4Choice = Choice.Nothing;
            // Timers start before the round's sound. Both must follow the choice reset, or a stale
            // choice would count as already made.
            StartTimers();
            PlayCurrentSoundEffect();
        }
        /// <summary>
        /// Start all players timers.
        /// </summary>
        private void StartTimers() {
            Setting settings = Setting.Instance;
            int roundTime = Setting.Instance.RoundTimeInMilliseconds;
            Timer.TimeToWaitInMilliseconds = roundTime;
            Timer.Start();
            // Each AI waits a random delay of at least 200 ms. AI1's upper bound is 1000 ms above
            // the setting, AI4's is 1000 ms below it, and AI2 and AI3 use the setting as is.
            AI1Timer.TimeToWaitInMilliseconds = ExtendedRandom.Instance.GetRandomWithMinimumAndMaximum(200, settings.AIInMilliseconds + 1000);
            AI2Timer.TimeToWaitInMilliseconds = ExtendedRandom.Instance.GetRandomWithMinimumAndMaximum(200, settings.AIInMilliseconds);
            AI3Timer.TimeToWaitInMilliseconds = ExtendedRandom.Instance.GetRandomWithMinimumAndMaximum(200, settings.AIInMilliseconds);
            AI4Timer.TimeToWaitInMilliseconds = ExtendedRandom.Instance.GetRandomWithMinimumAndMaximum(200, settings.AIInMilliseconds - 1000);
            AI1Timer.Start();
            AI2Timer.Start();
            AI3Timer.Start();
            AI4Timer.Start();
        }
        /// <summary>
        /// Play the current sound effect and release the last one.
        /// </summary>
        private void PlayCurrentSoundEffect() {
            // Looks the round up by CurrentRoundIndex, so the index must be set for the new round
            // before EnterActiveState runs.
            CurrentSoundEffect = ContentP.Instance.GameSoundEffect(CurrentSet.GetRound(CurrentRoundIndex).SoundEffect);
            CurrentSoundEffectInstance.Dispose();
            CurrentSoundEffectInstance = CurrentSoundEffect.CreateInstance();
            CurrentSoundEffectInstance.IsLooped = true;
            CurrentSoundEffectInstance.Play();
        }
        /// <summary>
        /// Get la place du joeur 1 dans la partie.
        /// Get the rank of the first player in the game.
        /// </summary>
        /// <returns>The rank of the first player in the game.</returns>
        public int GetPlayerOneRank() {
            // Starts at last place and moves up one place for each opponent this player is not
            // below.
            int result = 4;
            if(PlayerOneScore >= PlayerTwoScore) {
                result--;
            }
            if(PlayerOneScore >= PlayerThreeScore) {
                result--;
            }
            if(PlayerOneScore >= PlayerFourScore) {
                result--;
            }
            return result;
        }
        /// <summary>
        /// Get la place du joeur 2 dans la partie.
        /// Get the rank of the second player in the game.
        /// </summary>
        /// <returns>The rank of the second player in the game.</returns>
        public int GetPlayerTwoRank() {
            int result = 4;
            // This is a strict > against player 1, so player 2 ranks behind player 1 on a tie.
            if(PlayerTwoScore > PlayerOneScore) {
                result--;
            }
            if(PlayerTwoScore >= PlayerThreeScore) {
                result--;
            }
            if(PlayerTwoScore >= PlayerFourScore) {
                result--;
            }
            return result;
        }
        /// <summary>
        /// Get la place du joeur 3 dans la partie.
        /// Get the rank of the third player in the game.
        /// </summary>
        /// <returns>The rank of the third player in the game.</returns>
        public int GetPlayerThreeRank() {
            int result = 4;
            // These are strict comparisons against players 1 and 2, so player 3 ranks behind them
            // on a tie.
            if(PlayerThreeScore > PlayerOneScore) {
                result--;
            }
            if(PlayerThreeScore > PlayerTwoScore) {
                result--;
            }
            if(PlayerThreeScore >= PlayerFourScore) {
                result--;
            }
            return result;
        }
        /// <summary>
        /// Get la place du joeur 4 dans la partie.
        /// Get the rank of the fourth player in the game.
        /// </summary>
        /// <returns>The rank of the fourth player in the game.</returns>
        public int GetPlayerFourRank() {
            int result = 4;
            // Every comparison is strict, so player 4 ranks behind anyone with an equal score.
            if(PlayerFourScore > PlayerOneScore) {
                result--;
            }
            if(PlayerFourScore > PlayerTwoScore) {
                result--;
            }
            if(PlayerFourScore > PlayerThreeScore) {
                result--;
            }
            return result;
        }
        /// <summary>
        /// Update the states of the game.
        /// </summary>
        public override void UpdateActiveState() {
            #region Handled input and check if all rounds are done.
            // When the guide opens, the sound and round timer pause. The AI timers are not paused
            // here.
            if(Guide.IsVisible && !wasGuidePreviouslyVisible) {
                CurrentSoundEffectInstance.Pause();
                Timer.Pause();
                wasGuidePreviouslyVisible = true;
            }
            else if(!Guide.IsVisible && wasGuidePreviouslyVisible) {
                wasGuidePreviouslyVisible = false;
                // If the pause popup is up, stay paused when the guide closes. Only Back on the
                // popup resumes.
                if(!isPopupActive) {
                    CurrentSoundEffectInstance.Resume();
                    Timer.Continue();
                }
            }
            // No game input is read while the guide is visible.
            if(!Guide.IsVisible) {
                if(isPopupActive) {
                    // Back closes the popup and resumes the round. X leaves for the main menu.
                    if(Player1234Input.Back.IsPressed()) {
                        CurrentSoundEffectInstance.Resume();
                        Timer.Continue();
                        isPopupActive = false;
                        goToMain = false;
                    }
                    else if(Player1234Input.X.IsPressed()) {
                        CurrentSoundEffectInstance.Stop();
                        goToMain = true;
                        GoToMainMenu();
                    }
                }
                else {
                    if(Player1234Input.Start.IsPressed()) {
                        CurrentSoundEffectInstance.Pause();
                        Timer.Pause();
                        goToMain = false;
                        isPopupActive = true;
                    }
                    else {
                        goToMain = false;
                        // The round ends when the timer runs out. It can also end early when LT/RT
                        // is held and all four players have chosen.
                        if(Timer.IsWaitingTimeOver || (Player1234Input.LTRT.IsDown() && AreAllChoicesMade())) {
                            GoToScoreScreen();
                        }
                        else {
                            Continue();
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Test if all choices have been made.
        /// </summary>
        /// <returns>True if all choices havr been made, false otherwise.</returns>
        public bool AreAllChoicesMade() {
            return ((Player1Choice != Choice.Nothing) &&
                (Player2Choice != Choice.Nothing) &&
                (Player3Choice != Choice.Nothing) &&
                (Player4Choice != Choice.Nothing));
        }
        /// <summary>
        /// Update the different players input.
        /// </summary>
        private void Continue() {
            // Each slot is driven by a gamepad if marked human in the settings, otherwise by its
            // AI timer.
            if(Setting.Instance.IsPlayer1Human) {
                UpdatePlayerOneInput();
            }
            else {
                UpdateAI1();
            }
            if(Setting.Instance.IsPlayer2Human) {
                UpdatePlayerTwoInput();
            }
            else {
                UpdateAI2();
            }
            if(Setting.Instance.IsPlayer3Human) {
                UpdatePlayerThreeInput();
            }
            else {
                UpdateAI3();
            }
            if(Setting.Instance.IsPlayer4Human) {
                UpdatePlayerFourInput();
            }
            else {
                UpdateAI4();
            }
        }
        /// <summary>
        /// Go to the main menu.
        /// </summary>
        private void GoToMainMenu() {
            isPopupActive = false;
            LoadingCore.Instance.Load(CoreFTY.Instance.MainMenuCore());
            LoadingCore.Instance.Load(ScreenFTY.Instance.MainMenuScreen());
            MsgChangeCoreS msgCore = new MsgChangeCoreS(Key, CoreInactiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msgCore);
            MsgChangeScreenS msgScreen = new MsgChangeScreenS("GameScreen", ScreenTransitionOutS.Instance, 0);
            TriggerM.Instance.AddMsg(msgScreen);
        }
        /// <summary>
        /// Got to the score screen.
        /// </summary>
        private void GoToScoreScreen() {
            CurrentSoundEffectInstance.Stop();
            LoadingCore.Instance.Load(CoreFTY.Instance.ScoreCore());
            LoadingCore.Instance.Load(ScreenFTY.Instance.ScoreScreen());
            MsgChangeScreenS msgScreen = new MsgChangeScreenS("GameScreen", ScreenTransitionOutS.Instance, 0);
            TriggerM.Instance.AddMsg(msgScreen);
            MsgChangeCoreS msgCore = new MsgChangeCoreS(Key, CoreInactiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msgCore);
        }
        /// <summary>
        /// Update the first AI input.
        /// </summary>
        private void UpdateAI1() {
            player1didChose = false;
            // An AI chooses only once per round: after its timer expires and only while it has no
            // choice.
            if(AI1Timer.IsWaitingTimeOver && Player1Choice == Choice.Nothing) {
                // Difficulty d allows up to d + 1 random draws, and drawing stops once the good
                // answer is hit. Setting i to 0 ends the loop after the decrement. At difficulty 2
                // the AI gets up to 3 tries.
                for(int i = Setting.Instance.AI1Difficulty; i >= 0; i--) {
                    if(Player1Choice == CurrentRound.GoodAnswer) {
                        i = 0;
                    }
                    else {
                        Player1Choice = (Choice)ExtendedRandom.Instance.GetRandomWithMaximum(4);
                        player1didChose = true;
                    }
                }
            }
        }
        /// <summary>
        /// Update the second AI input.
        /// </summary>
        private void UpdateAI2() {
            player2didChose = false;
            if(AI2Timer.IsWaitingTimeOver && Player2Choice == Choice.Nothing) {
                for(int i = Setting.Instance.AI2Difficulty; i >= 0; i--) {
                    if(Player2Choice == CurrentRound.GoodAnswer) {
                        i = 0;
                    }
                    else {
                        Player2Choice = (Choice)ExtendedRandom.Instance.GetRandomWithMaximum(4);
                        player2didChose = true;
                    }
                }
            }
        }
        /// <summary>
        /// Update the third AI input.
        /// </summary>
        private void UpdateAI3() {
            player3didChose = false;
            if(AI3Timer.IsWaitingTimeOver && Player3Choice == Choice.Nothing) {
                for(int i = Setting.Instance.AI3Difficulty; i >= 0; i--) {
                    if(Player3Choice == CurrentRound.GoodAnswer) {
                        i = 0;
                    }
                    else {
                        Player3Choice = (Choice)ExtendedRandom.Instance.GetRandomWithMaximum(4);
                        player3didChose = true;
                    }
                }
            }
        }
        /// <summary>
        /// Update the fourth AI input.
        /// </summary>
        private void UpdateAI4() {
            player4didChose = false;
            if(AI4Timer.IsWaitingTimeOver && Player4Choice == Choice.Nothing) {
                for(int i = Setting.Instance.AI4Difficulty; i >= 0; i--) {
                    if(Player4Choice == CurrentRound.GoodAnswer) {
                        i = 0;
                    }
                    else {
                        Player4Choice = (Choice)ExtendedRandom.Instance.GetRandomWithMaximum(4);
                        player4didChose = true;
                    }
                }
            }
        }
        /// <summary>
        /// Update the first player input.
        /// </summary>
        private void UpdatePlayerOneInput() {
            player1didChose = false;
            // Checks run in order A, B, X, Y, so when several buttons are pressed in one frame the
            // last one wins. A human can keep changing their answer until the round ends.
            if(PlayerOneInput.A.IsPressed()) {
                Player1Choice = Choice.A;
                player1didChose = true;
            }
            if(PlayerOneInput.B.IsPressed()) {
                Player1Choice = Choice.B;
                player1didChose = true;
            }
            if(PlayerOneInput.X.IsPressed()) {
                Player1Choice = Choice.X;
                player1didChose = true;
            }
            if(PlayerOneInput.Y.IsPressed()) {
                Player1Choice = Choice.Y;
                player1didChose = true;
            }
        }
        /// <summary>
        /// Update the second player input.
        /// </summary>
        private void UpdatePlayerTwoInput() {
            player2didChose = false;
            if(PlayerTwoInput.A.IsPressed()) {
                Player2Choice = Choice.A;
                player2didChose = true;
            }
            if(PlayerTwoInput.B.IsPressed()) {
                Player2Choice = Choice.B;
                player2didChose = true;
            }
            if(PlayerTwoInput.X.IsPressed()) {
                Player2Choice = Choice.X;
                player2didChose = true;
            }
            if(PlayerTwoInput.Y.IsPressed()) {
                Player2Choice = Choice.Y;
                player2didChose = true;
            }
        }
        /// <summary>
        /// Update the third player input.
        /// </summary>
        private void UpdatePlayerThreeInput() {
            player3didChose = false;
            if(PlayerThreeInput.A.IsPressed()) {
                Player3Choice = Choice.A;
                player3didChose = true;
            }
            if(PlayerThreeInput.B.IsPressed()) {
                Player3Choice = Choice.B;
                player3didChose = true;
            }
            if(PlayerThreeInput.X.IsPressed()) {
                Player3Choice = Choice.X;
                player3didChose = true;
            }
            if(PlayerThreeInput.Y.IsPressed()) {
                Player3Choice = Choice.Y;
                player3didChose = true;
            }
        }
        /// <summary>
        /// Update the fourth player input.
        /// </summary>
        private void UpdatePlayerFourInput() {
            player4didChose = false;
            if(PlayerFourInput.A.IsPressed()) {
                Player4Choice = Choice.A;
                player4didChose = true;
            }
            if(PlayerFourInput.B.IsPressed()) {
                Player4Choice = Choice.B;
                player4didChose = true;
            }
            if(PlayerFourInput.X.IsPressed()) {
                Player4Choice = Choice.X;
                player4didChose = true;
            }
            if(PlayerFourInput.Y.IsPressed()) {
                Player4Choice = Choice.Y;
                player4didChose = true;
            }
        }
        /// <summary>
        /// Does nothing.
        /// </summary>
        public override void ExitActiveState() {
        }
        /// <summary>
        /// Does nothing.
        /// </summary>
        public override void EnterInactiveState() {
        }
        /// <summary>
        /// Does nothing.
        /// </summary>
        public override void UpdateInactiveState() {
        }
        /// <summary>
        /// Does nothing.
        /// </summary>
        public override void ExitInactiveState() {
        }
        #endregion
    }
}
