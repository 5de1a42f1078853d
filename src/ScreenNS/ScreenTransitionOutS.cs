/*
 * Singleton transition-out state in which each hook, including Draw, forwards to the matching
 * TransitionOut method on the screen passed in, so the behavior lives in Screen.
 */
namespace GameEngine.ScreenNS {
	internal class ScreenTransitionOutS : ScreenS {
		private ScreenTransitionOutS() { }

		public override void Enter(Screen screen) {
			screen.EnterTransitionOutState();
		}
		public override void Update(Screen screen) {
			screen.UpdateTransitionOutState();
		}
		public override void Draw(Screen screen) {
			screen.DrawTransitionOutState();
		}
		public override void Exit(Screen screen) {
			screen.ExitTransitionOutState();
		}

		public static readonly ScreenTransitionOutS Instance = new ScreenTransitionOutS();
	}
}
