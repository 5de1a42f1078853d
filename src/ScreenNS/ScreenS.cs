/*
 * Abstract screen state defining enter, per-frame update, draw and exit hooks, each taking the
 * screen.
 */
namespace GameEngine.ScreenNS {
	public abstract class ScreenS {
		public abstract void Enter( Screen screen );
		public abstract void Update( Screen screen );
		public abstract void Draw( Screen screen );
		public abstract void Exit( Screen screen );
	}
}
