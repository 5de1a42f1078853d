/*
 * Runs the final-score step of the game as a Core. Each Update drives the state machine. While
 * active, the core pauses and resumes music around the guide overlay. On Select, it queues the
 * main menu core and screen into the loader and posts messages that make this core inactive and
 * move the final score screen out. A five-minute Timer is built in Initialize and started when the
 * active state is entered.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GameEngine.FTYNS;
using GameEngine.ScreenNS;
using GameEngine.InputNS;
using GameEngine.MsgNS;
using GameEngine.ContentNS;
using GameEngine.TimeNS;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace GameEngine.CoreNS
{
        public class FinalScoreCore : Core
        {
            /// <summary>
            /// Remembers the guide's visibility from the previous frame, so Pause and Resume each
            /// run once per change rather than on every frame.
            /// </summary>
            public bool wasGuidePreviouslyVisible;

            private Timer Timer {get; set;}
            private double waitTime {get; set;} //in milliseconds

            public FinalScoreCore()
            {
            }

            public override void Initialize()
            {
                wasGuidePreviouslyVisible = false;
                Key = "FinalScoreCore";
                waitTime = 300000; //300 000 milliseconds = 5 minutes
                // Timer exists only after Initialize, so EnterActiveState depends on Initialize
                // having run first.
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
                #region - INPUT BUTTON SELECT -
                // Both messages use dispatch time 0. This core's own Key picks the core to
                // deactivate, and the key "FinalScoreScreen" picks the screen that transitions
                // out.
                if (Player1234Input.Select.IsPressed())
                {
                    #region - LOAD THE MAIN MENU AND SET THIS CORE INACTIVE -
                    // load a new mainmenu core and screen
                    LoadingCore.Instance.Load(CoreFTY.Instance.MainMenuCore());
                    LoadingCore.Instance.Load(ScreenFTY.Instance.MainMenuScreen());

                    //Set this core to inactive
                    MsgChangeCoreS msgChangeCoreS = new MsgChangeCoreS(Key, CoreInactiveS.Instance, 0);
                    TriggerM.Instance.AddMsg(msgChangeCoreS);

                    //Set the final score screen to transition out
                    MsgChangeScreenS msgChangeScreenS = new MsgChangeScreenS("FinalScoreScreen", ScreenTransitionOutS.Instance, 0);
                    TriggerM.Instance.AddMsg(msgChangeScreenS);
                    #endregion
                }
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
