/*
 * Draws the how-to-play pages, while HowToPlayCore holds the page and popup state. Becoming active
 * sends a message that activates that core. Each active draw looks the core up by key and picks a
 * background from its A-press count, adding the popup when it is flagged. When the transition out
 * ends, the core's goToMain flag chooses between the main menu and the round screen, each reached
 * through a newly queued loading screen, and the core is queued for deletion.
 */
using GameEngine.MsgNS;
using GameEngine.ContentNS;
using GameEngine.RendererNS;
using GameEngine.FTYNS;
using GameEngine.CoreNS;

namespace GameEngine.ScreenNS
{
    class HowToPlayScreen : Screen
    {
        SimpleSprite Background = null;
        SimpleSprite Background02 = null;
        SimpleSprite popup = null;
        Text ContinueLine = null;

        public HowToPlayScreen() { }

        public override void Initialize()
        {
            base.Initialize();
            AfterTransitionOut = ScreenAfterTransitionOut.Delete;

            Key = "HowToPlayScreen";
        }

        public override void LoadContent()
        {
            Background02 = SpriteFTY.Instance.HowToPlay02();
            Background = SpriteFTY.Instance.HowToPlayScreenBackground();
            popup = SpriteFTY.Instance.Popup();
            ContinueLine = TextFTY.Instance.ContinueLine();
        }

        public override void EnterActiveState()
        {
            // This key must match HowToPlayCore's own Key, since every lookup below uses the same
            // literal.
            MsgChangeCoreS msgChangeCore = new MsgChangeCoreS("HowToPlayCore", CoreActiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msgChangeCore);
        }

        public override void UpdateActiveState()
        {
            base.UpdateActiveState();
        }

        public override void DrawActiveState()
        {
            // The cast throws if the stored core is of another type, and a null result makes the
            // field reads below throw.
            HowToPlayCore core = (HowToPlayCore)CoreM.Instance.GetCore("HowToPlayCore");

            // A count of zero shows the first page; any other count, including values past one,
            // shows the second.
            if (core.numberAPressed == 0)
                Renderer.Instance.Draw(Background);
            else if (core.numberAPressed != 0)
                Renderer.Instance.Draw(Background02);

            if (core.isPopupActive)
            Renderer.Instance.Draw(popup);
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
            HowToPlayCore core = (HowToPlayCore)CoreM.Instance.GetCore("HowToPlayCore");

             MsgAddScreen msgAddScreen;
             MsgDeleteCore msgDeleteCore;

           // Going to the main menu also queues GameCore for deletion; the round path leaves it
           // alone.
           if (core.goToMain)
            {
                msgAddScreen = new MsgAddScreen(FTYNS.ScreenFTY.Instance.LoadingScreen(), 0);
                TriggerM.Instance.AddMsg(msgAddScreen);

                // Both branches queue the loading screen and record the next screen key, with the
                // transition-in state, on ScreenM.
                ScreenM.Instance.NextScreenToShow = "MainMenuScreen";
                ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;

                msgDeleteCore = new MsgDeleteCore("HowToPlayCore", 0);
                TriggerM.Instance.AddMsg(msgDeleteCore);

                MsgDeleteCore msgDeleteCore2 = new MsgDeleteCore("GameCore", 0);
                TriggerM.Instance.AddMsg(msgDeleteCore2);
            }

           else
            {
                msgAddScreen = new MsgAddScreen(FTYNS.ScreenFTY.Instance.LoadingScreen(), 0);
                TriggerM.Instance.AddMsg(msgAddScreen);

                ScreenM.Instance.NextScreenToShow = "RoundScreen";
                ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;

                msgDeleteCore = new MsgDeleteCore("HowToPlayCore", 0);
                TriggerM.Instance.AddMsg(msgDeleteCore);
            }

            // The base runs last, after all messages for the next screen are queued.
            base.ExitTransitionOutState();
        }
    }
}
