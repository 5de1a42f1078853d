/*
 * Singleton active state for a core's state machine, where each hook forwards to the matching
 * active-state method on the given core.
 */
namespace GameEngine.CoreNS {
	internal class CoreActiveS : CoreS {
		private CoreActiveS() { }

		public override void Enter(Core core) {
			core.EnterActiveState();
		}
		public override void Update(Core core) {
			core.UpdateActiveState();
		}
		public override void Exit(Core core) {
			core.ExitActiveState();
		}

		public static readonly CoreActiveS Instance = new CoreActiveS();
	}
}
