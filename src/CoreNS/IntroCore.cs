/*
 * Intro core that waits on a timer started in Initialize. While active, it checks on each update
 * whether Select was pressed or the wait is over. When either holds, it queues loading of the main
 * menu core and screen, then posts messages that move the intro screen into transition-out and the
 * intro core into its inactive state.
 */
using GameEngine.TimeNS;
using GameEngine.FTYNS;

namespace GameEngine.CoreNS
{
    public class IntroCore : Core
    {
        public Timer Timer { get; internal set; }

        public IntroCore()
        {

        }

        public override void Initialize()
        {
            Key = "IntroCore";

            // The timer starts counting at once, so the wait runs from initialization rather than
            // from activation.
            var waitingTime = 5000;
            Timer = new Timer(waitingTime);
            Timer.Start();
        }

        public override void LoadContent()
        {

        }

        public override void Destructor()
        {
            Timer = null;
        }

        public override void UpdateActiveState()
        {
            if (Player1234Input.Select.IsPressed() || Timer.IsWaitingTimeOver)
            {
                // Both main-menu parts are queued for loading before the intro's own screen and
                // core are switched off.
                LoadingCore.Instance.Load(CoreFTY.Instance.MainMenuCore());
                LoadingCore.Instance.Load(ScreenFTY.Instance.MainMenuScreen());

                var msg1 = new MsgNS.MsgChangeScreenS("IntroScreen", ScreenNS.ScreenTransitionOutS.Instance, 0);
                var msg2 = new MsgNS.MsgChangeCoreS("IntroCore", CoreInactiveS.Instance, 0);

                MsgNS.TriggerM.Instance.AddMsg(msg1);
                MsgNS.TriggerM.Instance.AddMsg(msg2);
            }
        }


    }
}
