/*
 * Screen that loads only a blank background sprite and otherwise passes every state hook straight
 * to the Screen base class. It is keyed "EmptyScreen" and marked for deletion after its transition
 * out.
 */
using GameEngine.FTYNS;
using GameEngine.ContentNS;
namespace GameEngine.ScreenNS
{
	class EmptyScreen : Screen
	{
		private SimpleSprite background;
		private SimpleSprite Background { get => background; set => background = value; }
		public EmptyScreen ()
		{
		}
		public override void Initialize ()
		{
			// Base initialization runs first, so the after-transition-out choice and the key set
			// below replace any values the base assigns.
			base.Initialize ();
			AfterTransitionOut = Screen.ScreenAfterTransitionOut.Delete;
			Key = "EmptyScreen";
		}
		public override void LoadContent ()
		{
			// Stored in Background; each draw hook below only calls its base version.
			Background = SpriteFTY.Instance.BlankBackground ();
		}
		/// <summary>
		/// Each override from here on calls only its base method, so all active, inactive and
		/// transition behaviour comes from the base class. A screen-specific step goes before or
		/// after that call.
		/// </summary>
		public override void EnterActiveState ()
		{
			base.EnterActiveState ();
		}
		public override void UpdateActiveState ()
		{
			base.UpdateActiveState ();
		}
		public override void DrawActiveState ()
		{
			base.DrawActiveState ();
		}
		public override void ExitActiveState ()
		{
			base.ExitActiveState ();
		}
		public override void EnterInactiveState ()
		{
			base.EnterInactiveState ();
		}
		public override void UpdateInactiveState ()
		{
			base.UpdateInactiveState ();
		}
		public override void DrawInactiveState ()
		{
			base.DrawInactiveState ();
		}
		public override void ExitInactiveState ()
		{
			base.ExitInactiveState ();
		}
		public override void EnterTransitionInState ()
		{
			base.EnterTransitionInState ();
		}
		public override void UpdateTransitionInState ()
		{
			base.UpdateTransitionInState ();
		}
		public override void DrawTransitionInState ()
		{
			base.DrawTransitionInState ();
		}
		public override void ExitTransitionInState ()
		{
			base.ExitTransitionInState ();
		}
		public override void EnterTransitionOutState ()
		{
			base.EnterTransitionOutState ();
		}
		public override void UpdateTransitionOutState ()
		{
			base.UpdateTransitionOutState ();
		}
		public override void DrawTransitionOutState ()
		{
			base.DrawTransitionOutState ();
		}
		public override void ExitTransitionOutState ()
		{
			base.ExitTransitionOutState ();
		}
	}
}
