/*
 * Shows the credits as a screen that draws one background sprite while active and starts a
 * separate core keyed "CreditCore" by queuing a message when it becomes active. Initialize marks
 * the screen for deletion after its transition out and gives it its key, and LoadContent fetches
 * its sprite and text from factory singletons. When the transition out ends, it queues a loading
 * screen, tells the screen manager to show "MainMenuScreen" next in its transition-in state, and
 * queues deletion of "CreditCore", so the core lives only as long as the screen. Most other state
 * hooks only defer to the base Screen.
 */
#region Using Directives


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using GameEngine.AudioNS;
using GameEngine.ContentNS;
using GameEngine.FTYNS;
using GameEngine.InputNS;
using GameEngine.LNS;
using GameEngine.RendererNS;

using GameEngine.MsgNS;

using GameEngine.CoreNS;



#endregion // Using Directives

namespace GameEngine.ScreenNS
{
    internal class CreditScreen : Screen
    {
        #region Properties

        /// <summary>
        /// Fetched in LoadContent and drawn each frame of the active state, so LoadContent must run
        /// before the first active draw.
        /// </summary>
        private SimpleSprite Background { get; set; }

        private Text ContinueLine { get; set; }

        #endregion // Properties

        #region Constructor

        public CreditScreen()
        {
            // Nothing else to do...
        }

        #endregion // Constructor

        #region Virtual Methods

        #region Initialize

        public override void Initialize()
        {
            // The base runs first so that the AfterTransitionOut and Key values set below are the
            // ones kept, even if the base assigns its own.
            base.Initialize();

            // Delete removes this screen after its transition out, which is why
            // ExitTransitionOutState also queues the removal of the core this screen started.
            this.AfterTransitionOut = ScreenAfterTransitionOut.Delete;
            // The screen manager identifies screens by string key, in the same form as
            // "MainMenuScreen" used when choosing the next screen.
            this.Key = "CreditScreen";
        }

        #endregion // Initialize

        #region LoadContent

        /// <summary>
        /// Both objects come from factory singletons; only Background is read again in the shown
        /// code, by DrawActiveState.
        /// </summary>
        public override void LoadContent()
        {
            this.Background = SpriteFTY.Instance.CreditScreenBackground();
            this.ContinueLine =  TextFTY.Instance.CreditContinueLine();
        }

        #endregion // LoadContent
                
        #endregion // Virtual Methods

        #region States

        #region Active

        #region Enter

        /// <summary>
        /// The message asks for the core keyed "CreditCore" to be put into CoreActiveS with a
        /// dispatch time of 0; the screen queues it through TriggerM rather than touching the core
        /// directly.
        /// </summary>
        public override void EnterActiveState()
        {
            // Add The Core Of Credit Screen
            MsgChangeCoreS msg = new MsgChangeCoreS("CreditCore",
                            CoreActiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msg);
        }

        #endregion //Enter

        #region Update

        public override void UpdateActiveState()
        {
            base.UpdateActiveState();
        }

        #endregion //Update

        #region Draw

        /// <summary>
        /// Only the background is drawn, and the base DrawActiveState is not called here.
        /// </summary>
        public override void DrawActiveState()
        {
            // Draw the Background
            Renderer.Instance.Draw(this.Background);
        }

        #endregion //Draw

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
        /// Steps run in order: queue the loading screen, name the screen to follow it, queue
        /// deletion of the credit core, then let the base finish the exit.
        /// </summary>
        public override void ExitTransitionOutState()
        {
            //load MainMenu
            MsgAddScreen msgLoadingScreen = new MsgAddScreen(ScreenFTY.Instance.LoadingScreen(), 0);
            TriggerM.Instance.AddMsg(msgLoadingScreen);

            // The loading screen is followed by the screen with this key, entered in its
            // transition-in state.
            ScreenM.Instance.NextScreenToShow = "MainMenuScreen";
            ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;

            // Delete Credit Core
            MsgDeleteCore msgDeleteCreditCore = new MsgDeleteCore("CreditCore", 0);
            // Pairs with the activation in EnterActiveState, so "CreditCore" does not outlive the
            // screen that started it.
            TriggerM.Instance.AddMsg(msgDeleteCreditCore);

            // Called last, after every message has been queued.
            base.ExitTransitionOutState();
        }

        #endregion // Exit

        #endregion // Transition Out

        #endregion // States
    }
}
