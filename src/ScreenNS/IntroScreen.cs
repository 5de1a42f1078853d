/*
 * Intro screen that draws the logo sprite with a negative effect. It activates the IntroCore core
 * when the screen turns active. When its transition out ends, it queues the loading screen with
 * MainMenuScreen as the next screen and deletes IntroCore.
 */
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.FTYNS;
using GameEngine.MsgNS;
using GameEngine.RendererNS;
namespace GameEngine.ScreenNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	internal class IntroScreen : Screen
	{
		public SimpleSprite LogoDradaNex
		{
			get;
			internal set;
		}
		/// <summary>
		/// The logo is drawn through this effect in DrawActiveState; both are released in
		/// Destructor.
		/// </summary>
		public FX fx=FXFTY.Instance.Negative();

		#region Constructors
		public IntroScreen()
		{
		}
		#endregion
		public override void Initialize()
		{
			base.Initialize();
			Key="IntroScreen";
		}
		public override void LoadContent()
		{
			LogoDradaNex=SpriteFTY.Instance.LogoDradaNex();
		}
		public override void Destructor()
		{
			fx=null;
			LogoDradaNex=null;
		}
		public override void EnterActiveState()
		{
			// Dispatch time zero makes the core switch happen within this call, provided an action
			// is registered for the message type.
			MsgChangeCoreS msg=new MsgChangeCoreS("IntroCore", CoreActiveS.Instance, 0);
			TriggerM.Instance.AddMsg(msg);
		}
		public override void UpdateActiveState()
		{
		}
		public override void DrawActiveState()
		{
			Renderer.Instance.Draw(LogoDradaNex, fx);
		}
		public override void DrawTransitionOutState()
		{
			DrawActiveState();
			// The cover is drawn over the still-visible logo, so the screen fades out behind it.
			Renderer.Instance.Draw(Cover);
		}
		public override void ExitTransitionOutState()
		{
			base.ExitTransitionOutState();
			// The next screen and its transition state are set before the loading screen is
			// queued, so that screen knows what to show.
			ScreenM.Instance.NextScreenToShow="MainMenuScreen";
			ScreenM.Instance.NextScreenToShowState=ScreenTransitionInS.Instance;
			MsgAddScreen msgAddScreen=new MsgAddScreen(ScreenFTY.Instance.LoadingScreen(), 0);
			TriggerM.Instance.AddMsg(msgAddScreen);
			MsgDeleteCore msg=new MsgDeleteCore("IntroCore", 0);
			TriggerM.Instance.AddMsg(msg);
		}
	}
}
