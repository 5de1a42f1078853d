/*
 * Drives the new-game settings menu as a Core. A vertical cursor moves over the set, round time,
 * round count and start rows. Left and right change the value under the cursor within fixed
 * bounds, playing a select sound on each accepted change. Each frame it also pauses and resumes
 * music with the guide, lets each of four pads mark its player human in Setting, and lets a Y
 * press raise a buy event. Starting copies the choices into Setting, rebuilds the Random set if it
 * was chosen, queues the how-to-play core, game core and screen, and posts messages deactivating
 * this core and its screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GameEngine.FTYNS;
using GameEngine.ScreenNS;
using GameEngine.InputNS;
using GameEngine.MsgNS;
using GameEngine.ContentNS;
using GameEngine.AudioNS;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using System;

namespace GameEngine.CoreNS
{
        public class NewGameSettingCore : Core
        {
            /// <summary>
            /// Remembers the guide's visibility from the previous frame, so Pause and Resume each
            /// run once per change rather than on every frame.
            /// </summary>
            public bool wasGuidePreviouslyVisible;

            /// <summary>
            /// The enum values double as cursor row numbers; the up and down handlers cast
            /// CurrentIndexY to int and clamp it to 0 through NumberOfMenuYElement.
            /// </summary>
            public enum MenuYIndex
            {
               Set = 0,
               RoundTime = 1,
               NumberOfRound = 2,
               Start = 3
            }

            /// <summary>
            /// Holds the index of the last row, not a row count: with 3, the cursor spans 0 to 3,
            /// so Start stays reachable.
            /// </summary>
            public int NumberOfMenuYElement { get; set; }

            /// <summary>
            /// No value is assigned in Initialize, so the cursor starts at the default value 0,
            /// which is Set.
            /// </summary>
            public MenuYIndex CurrentIndexY { get; set; } 

            public int NumberOfPlayer { get; set; }
            public int MinimumPlayerNumber { get; set; }
            public int MaximumPlayerNumber { get; set; }

            /// <summary>
            /// Left and right change this by TimeIncrementInSeconds and clamp it to
            /// MinimumRoundTimeInSeconds through MaximumRoundTimeInSeconds.
            /// </summary>
            public int TimeRoundInSeconds { get; set; } //in seconds
            public int TimeIncrementInSeconds { get; set; } //in seconds
            public int MinimumRoundTimeInSeconds { get; set; } //in seconds
            public int MaximumRoundTimeInSeconds { get; set; } //in seconds

            /// <summary>
            /// Changed by RoundIncrement between MinimumRoundNumber and MaximumRoundNumber; the
            /// maximum is overwritten by ResetRoundNumber with the selected set's size.
            /// </summary>
            public int NumberOfRound { get; set; }
            public int RoundIncrement { get; set; }
            public int MinimumRoundNumber { get; set; }
            public int MaximumRoundNumber { get; set; }

            /// <summary>
            /// Takes the size of the set at SetIndex as the round ceiling and selects that ceiling.
            /// For example, a set of 40 entries gives MaximumRoundNumber 40 and NumberOfRound 40.
            /// </summary>
            private void ResetRoundNumber()
            {
                Set set = Sets.Instance.GetSet(SetIndex);
                MaximumRoundNumber = set.Count();
                NumberOfRound = MaximumRoundNumber;
            }

            /// <summary>
            /// Index into Sets.Instance, kept within 0 through Count() - 1 by the left and right
            /// handlers.
            /// </summary>
            public int SetIndex { get; set; }
 
            public NewGameSettingCore()
            {
            }

            public override void Initialize()
            {
                wasGuidePreviouslyVisible = false;
                Key = "NewGameSettingCore";

                NumberOfMenuYElement = 3; //NewGameScreenMenuYIndex.Start cannot be counted

                NumberOfPlayer = 1;
                MinimumPlayerNumber = 1;
                MaximumPlayerNumber = 4;

                TimeIncrementInSeconds = 10;
                // The minimum equals one step, so round time starts at 20 and moves between 10 and
                // 120 seconds in 10-second steps.
                MinimumRoundTimeInSeconds = TimeIncrementInSeconds;
                TimeRoundInSeconds = 20;
                MaximumRoundTimeInSeconds = 120;
                RoundIncrement = 5;
                MinimumRoundNumber = 5; 
                // NumberOfRound and MaximumRoundNumber are overwritten by ResetRoundNumber below
                // with the size of set 0.
                NumberOfRound = MinimumRoundNumber;
                MaximumRoundNumber = 500;

                SetIndex = 0;

                // Must run after SetIndex is assigned, because it reads the set at that index.
                ResetRoundNumber();

            }

            public override void LoadContent()
            {
            }

            public override void Destructor()
            {
            }

            public override void EnterActiveState()
            {
            }

            public override void UpdateActiveState()
            {
                #region - AUDIO -
                ///<summary>
                ///Manage mandatory behavior, like audio that should pause when guide is visible.
                ///In our case, mediaplayer has to pause when the guide is visible
                ///</summary>
                if (Guide.IsVisible && !wasGuidePreviouslyVisible)
                {
                    MediaPlayer.Pause();
                    wasGuidePreviouslyVisible = true;
                }
                else 
                {
                    if (!Guide.IsVisible && wasGuidePreviouslyVisible)
                    {
                        wasGuidePreviouslyVisible = false;
                        MediaPlayer.Resume();
                    }
                }
                #endregion
                #region - MAKE PLAYER HUMAN (player 1, 2, 3, 4) -
                // The four checks are independent, so several pads can each mark their own player
                // human and regenerate its name in the same frame.
                Setting s = Setting.Instance;
                if (PlayerOneInput.MenuSelect.IsPressed())
                {
                    s.IsPlayer1Human = true;
                    s.P1Name = s.makePlayer1name();
                }

                if (PlayerTwoInput.MenuSelect.IsPressed())
                {
                    s.IsPlayer2Human = true;
                    s.P2Name = s.makePlayer2name();
                }

                if (PlayerThreeInput.MenuSelect.IsPressed())
                {
                    s.IsPlayer3Human = true;
                    s.P3Name = s.makePlayer3name();
                }

                if (PlayerFourInput.MenuSelect.IsPressed())
                {
                    s.IsPlayer4Human = true;
                    s.P4Name = s.makePlayer4name();
                }
                #endregion - MAKE PLAYER HUMAN -
                #region - BUY HUMAN PLAYER STATUS, IF IT IS NOT ALREADY BOUGHT -
                // Pads are checked in order and only the first one pressing Y raises BuyEvent.
                // buyingPlayer is assigned just before the event is raised, so it holds that pad
                // when the event fires.
                if (PlayerOneInput.Y.IsPressed())
                {
                    MenuFTY.Instance.buyingPlayer = PlayerIndex.One;
                    MenuFTY.Instance.BuyEvent(this, EventArgs.Empty);
                }
                else
                    if (PlayerTwoInput.Y.IsPressed())
                    {
                        MenuFTY.Instance.buyingPlayer = PlayerIndex.Two;
                        MenuFTY.Instance.BuyEvent(this, EventArgs.Empty);
                    }
                    else
                        if (PlayerThreeInput.Y.IsPressed())
                        {
                            MenuFTY.Instance.buyingPlayer = PlayerIndex.Three;
                            MenuFTY.Instance.BuyEvent(this, EventArgs.Empty);
                        }
                        else
                            if (PlayerFourInput.Y.IsPressed())
                            {
                                MenuFTY.Instance.buyingPlayer = PlayerIndex.Four;
                                MenuFTY.Instance.BuyEvent(this, EventArgs.Empty);
                            }
                            else
                            {
                                #region - IF USER PRESS START -
                                // Select is acted on only when no pad pressed Y this frame,
                                // because this check sits in the last else.
                                if ((Player1234Input.Select.IsPressed()))
                                {
                                    TryToStartGame();
                                }
                                #endregion
                            }
                #endregion - BUY HUMAN PLAYER STATUS, IF IT IS NOT ALREADY BOUGHT -
               #region - INPUT BUTTON LEFT / RIGHT / UP / DOWN HANDLING -
               #region - INPUT BUTTON LEFT -
               // The direction handlers run after Select is handled, so a Select in the same frame
               // sees the cursor as it stood before that frame's Up or Down.
               if (Player1234Input.Left.IsPressed())
                {
                    HandleLeftButtonPressed();
                }
               #endregion

               #region - INPUT BUTTON RIGHT -
               if (Player1234Input.Right.IsPressed())
                {
                    HandleRightButtonPressed();
                }
               #endregion

               #region - INPUT BUTTON DOWN -
               if (Player1234Input.Down.IsPressed())
                {
                    HandleDownButtonPressed();
                }
               #endregion

               #region - INPUT BUTTON UP -
               if (Player1234Input.Up.IsPressed())
                {
                    HandleUpButtonPressed();
                }
               #endregion
               #endregion - INPUT BUTTON LEFT / RIGHT / UP / DOWN - 
            }

        /// <summary>
        /// Does nothing unless the cursor is on Start. In trial mode only set 0 with 25 rounds of
        /// 20 seconds may start. Any other choice is reset to those values and a
        /// MsgInavlidTrialStartGame is posted instead, so a second Select with the reset values
        /// then starts the game.
        /// </summary>
        private void TryToStartGame()
        {
            #region - VERIFY IF IT IS THE TRIAL OPTIONS VALUES WHEN TRIAL -
            if (CurrentIndexY == MenuYIndex.Start)
            {
                if (Setting.Instance.IsTrialMode)
                {
                    if (!(SetIndex == 0 && NumberOfRound == 25 && TimeRoundInSeconds == 20))
                    {
                        SetIndex = 0;
                        NumberOfRound = 25;
                        TimeRoundInSeconds = 20;

                        MsgInavlidTrialStartGame msgInavlidTrialStartGame =  new MsgInavlidTrialStartGame(0);
                        TriggerM.Instance.AddMsg(msgInavlidTrialStartGame);
                    }
                    else
                    {
                        StartGame();
                    }
                }
                else
                {
                    StartGame();
                }
            }
            #endregion - VERIFY IF IT IS THE TRIAL OPTIONS VALUES -
        }

        private void HandleDownButtonPressed()
        {
            // From Start (3) the step gives 4, which is above 3, so the cursor is clamped back to
            // 3 without a sound; the sound plays only when the cursor actually moves.
            CurrentIndexY += 1;
            if ((int)CurrentIndexY > NumberOfMenuYElement)
            {
                CurrentIndexY = (MenuYIndex)NumberOfMenuYElement;
            }
            else
            {
                SoundEffect soundEffect = ContentP.Instance.SoundEffect("Select");
                MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
            }
        }

        private void HandleUpButtonPressed()
        {
            // Moving up from Set (0) gives -1, which is set back to Set without a sound.
            CurrentIndexY = CurrentIndexY - 1;
            if ((int)CurrentIndexY < 0)
            {
                CurrentIndexY = MenuYIndex.Set;
            }
            else
            {
                SoundEffect soundEffect = ContentP.Instance.SoundEffect("Select");
                MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
            }
        }

        /// <summary>
        /// Lowers the value on the cursor's row by its step and clamps it to the minimum. The sound
        /// plays only when the new value is in range, so a press at the bound is silent, and the
        /// Start row has no case. For example, 5 rounds minus 5 gives 0, which is below
        /// MinimumRoundNumber, so it returns to 5 silently.
        /// </summary>
        private void HandleLeftButtonPressed()
        {
            SoundEffect soundEffect;
            switch (CurrentIndexY)
            {
                case MenuYIndex.NumberOfRound:
                    NumberOfRound -= RoundIncrement;
                    if (NumberOfRound < MinimumRoundNumber)
                    {
                        NumberOfRound = MinimumRoundNumber;
                    }
                    else
                    {
                        soundEffect = ContentP.Instance.SoundEffect("Select");
                        MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
                    }
                    break;

                case MenuYIndex.RoundTime:
                    TimeRoundInSeconds -= TimeIncrementInSeconds;
                    if (TimeRoundInSeconds < MinimumRoundTimeInSeconds)
                    {
                        TimeRoundInSeconds = MinimumRoundTimeInSeconds;
                    }
                    else
                    {
                        soundEffect = ContentP.Instance.SoundEffect("Select");
                        MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
                    }
                    break;

                case MenuYIndex.Set:
                    SetIndex -= 1;
                    if (SetIndex < 0)
                    {
                        SetIndex = 0;
                    }
                    else
                    {
                        soundEffect = ContentP.Instance.SoundEffect("Select");
                        MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
                        // Changing set resets the round count to the new set's size, discarding
                        // the count chosen before.
                        ResetRoundNumber();
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirrors the left handler, capping at the maximums and at Sets.Instance.Count() - 1. For
        /// example, with a 42-entry set, 40 rounds plus 5 gives 45, which is clamped to 42
        /// silently.
        /// </summary>
        private void HandleRightButtonPressed()
        {
            SoundEffect soundEffect;
            switch (CurrentIndexY)
            {
                case MenuYIndex.NumberOfRound:
                    NumberOfRound += RoundIncrement;
                    if (NumberOfRound > MaximumRoundNumber)
                    {
                        NumberOfRound = MaximumRoundNumber;
                    }
                    else
                    {
                        soundEffect = ContentP.Instance.SoundEffect("Select");
                        MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
                    }
                    break;

                case MenuYIndex.RoundTime:
                    TimeRoundInSeconds += TimeIncrementInSeconds;
                    if (TimeRoundInSeconds > MaximumRoundTimeInSeconds)
                    {
                        TimeRoundInSeconds = MaximumRoundTimeInSeconds;
                    }
                    else
                    {
                        soundEffect = ContentP.Instance.SoundEffect("Select");
                        MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
                    }
                    break;

                case MenuYIndex.Set:
                    SetIndex += 1;
                    if (SetIndex > (Sets.Instance.Count() - 1))
                    {
                        SetIndex = Sets.Instance.Count() - 1;
                    }
                    else
                    {
                        soundEffect = ContentP.Instance.SoundEffect("Select");
                        MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
                        ResetRoundNumber();
                    }
                    break;
            }
        }

        private void StartGame()
        {
            #region Event

            #region
            // Setting stores round time in milliseconds, so 20 seconds becomes 20000.
            Setting.Instance.RoundTimeInMilliseconds = TimeRoundInSeconds * 1000;
            Setting.Instance.NumberOfRound = NumberOfRound;
            #endregion

            #region - MANAGE RANDOM SET BEFORE IT IS CREATED -
            Set set = Sets.Instance.GetSet(SetIndex);
            // The Random set is replaced by a fresh one with 50 entries on every start. Because
            // the new set is added at the end, SetIndex is moved there before it is looked up below.
            if (set.Name == "Random")
            {
                Sets.Instance.Remove(set);
                Sets.Instance.Add(Sets.Instance.CreateRandomSet(50));
                SetIndex = Sets.Instance.Count() - 1;
            }
#endregion
            #region - SET THE HOW TO PLAY SCREEN AND CORE IN LOADER -

            // The loader receives, in this order, the how-to-play core, the game core built from
            // the chosen set, and the how-to-play screen.
            LoadingCore.Instance.Load(CoreFTY.Instance.HowToPlayCore());
         
            LoadingCore.Instance.Load(CoreFTY.Instance.GameCore(Sets.Instance.GetSet(SetIndex)));

            LoadingCore.Instance.Load(ScreenFTY.Instance.HowToPlayScreen());
#endregion - SET THE HOW TO PLAY SCREEN AND CORE IN LOADER -
            #region
            // Both messages use dispatch time 0: one makes this core inactive, and the other moves
            // the screen keyed "NewGameSettingScreen" out.
            MsgChangeCoreS msgChangeCoreS = new MsgChangeCoreS(Key, CoreInactiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msgChangeCoreS);

            MsgChangeScreenS msgChangeScreenS = new MsgChangeScreenS("NewGameSettingScreen", ScreenTransitionOutS.Instance, 0);
            TriggerM.Instance.AddMsg(msgChangeScreenS);
            #endregion
            #endregion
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
            // All per-frame work goes through StateMachine; this core's behavior lives in
            // UpdateActiveState.
            StateMachine.Update();
        }
    }
}
