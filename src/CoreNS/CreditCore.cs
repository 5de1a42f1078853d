/*
 * Runs the credits logic. Entering the active state starts a timer, and each active update tracks
 * the system guide to pause or resume music, then watches for A or Back. When either is pressed,
 * it queues loads of the main menu core and screen and sends messages that deactivate this core
 * and move the credit screen into its transition out.
 */
using GameEngine.MsgNS;
using GameEngine.ScreenNS;
using GameEngine.TimeNS;
using GameEngine.LNS;
using GameEngine.FTYNS;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

namespace GameEngine.CoreNS
{
    /// <summary>
    /// <para> Credit Core</para>
    /// <para> - taking care of the interactive elements within the Credit Screen </para>
    /// <para> - returns to the main menu when A or Back is pressed </para>
    /// </summary>
    public class CreditCore : Core
    {
        /// <summary>
        /// Remembers the guide's visibility from the last active update, so Pause and Resume fire
        /// once per change rather than every frame.
        /// </summary>
        public bool wasGuidePreviouslyVisible;

        Timer Timer { get; set; }
        double waitTime { get; set; }

        public CreditCore() { }

        public override void Initialize()
        {
            wasGuidePreviouslyVisible = false;
            Key = "CreditCore";
            waitTime = 300000; //5 mins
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
           
            // Edge detection: if the guide is hidden, shown, shown, hidden over four frames, music
            // pauses on the second frame only and resumes on the fourth.
            if (Guide.IsVisible && wasGuidePreviouslyVisible == false)
            { MediaPlayer.Pause(); wasGuidePreviouslyVisible = true; }
            else if (Guide.IsVisible == false && wasGuidePreviouslyVisible)
            { wasGuidePreviouslyVisible = false; MediaPlayer.Resume(); }
            
            if (Player1234Input.A.IsPressed() || Player1234Input.Back.IsPressed())
           {
                LoadingCore.Instance.Load(CoreFTY.Instance.MainMenuCore());
                LoadingCore.Instance.Load(ScreenFTY.Instance.MainMenuScreen());

                MsgChangeCoreS msgChangeCore = new MsgChangeCoreS(Key, CoreInactiveS.Instance, 0);
                TriggerM.Instance.AddMsg(msgChangeCore);

                // The screen key is a literal and must match the credit screen's own Key.
                MsgChangeScreenS msgChangeScreen = new MsgChangeScreenS("CreditScreen", ScreenTransitionOutS.Instance, 0);
                TriggerM.Instance.AddMsg(msgChangeScreen);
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
            this.StateMachine.Update();
        }
    }
}
