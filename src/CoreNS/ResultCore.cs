/*
 * Core for the result stage: while active, it waits for the Select input. When Select is pressed,
 * it queues loading of the score core and score screen, then posts messages that make this core
 * inactive and move the result screen to its transition-out state.
 */
using GameEngine.FTYNS;
using GameEngine.MsgNS;
using GameEngine.ContentNS;
using GameEngine.ScreenNS;
using GameEngine.TimeNS;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace GameEngine.CoreNS
{
	public class ResultCore : Core
	{
		private Timer timer;
		private double waitDuration;
		private Timer Timer { get => timer; set => timer = value; }
		private double waitTime { get => waitDuration; set => waitDuration = value; }
		public ResultCore ()
		{
		}
		public override void Initialize ()
		{
			Key = "ResultCore";
			waitTime = 30000;
			// The timer is built here with the wait length and started only on entering the active
			// state.
			Timer = new Timer (waitTime);
		}
		public override void LoadContent ()
		{
		}
		public override void Destructor ()
		{
		}
		public override void EnterActiveState ()
		{
			Timer.Start ();
		}
		public override void UpdateActiveState ()
		{
			if (Player1234Input.Select.IsPressed ()) {
				// Loading is requested before the change messages are posted, so the score core
				// and screen are already queued when this core and its screen are switched.
				LoadingCore.Instance.Load (CoreFTY.Instance.ScoreCore ());
				LoadingCore.Instance.Load (ScreenFTY.Instance.ScoreScreen ());
				// The message names this core by its Key, so Key must keep the value set in
				// Initialize.
				var msgChangeCore = new MsgChangeCoreS (Key, CoreInactiveS.Instance, 0);
				var msgChangeScreen = new MsgChangeScreenS ("ResultScreen", ScreenTransitionOutS.Instance, 0);
				TriggerM.Instance.AddMsg (msgChangeCore);
				TriggerM.Instance.AddMsg (msgChangeScreen);
			}
		}
		public override void ExitActiveState ()
		{
		}
		public override void EnterInactiveState ()
		{
		}
		public override void UpdateInactiveState ()
		{
		}
		public override void ExitInactiveState ()
		{
		}
		public override void Update ()
		{
			// Forwards to the current state through CoreSMachine.Update.
			StateMachine.Update ();
		}
	}
}
