/*
 * Groups the third player's right-stick inputs: the stick click and four directions as
 * GamePadThreeInput objects made in the constructor, plus the stick position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS {
	// this class stores a variety of game controls
	internal class RightThumbstickThree {
		public GamePadThreeInput RightStick { get; internal set; }
		public Vector2 Position {
			// Read from InputManager's current state on every access, never stored.
			get { return ( InputManager.Instance.GamePadPlayerThree.CurrentState.ThumbSticks.Right ); }
		}
		public GamePadThreeInput RightThumbstickDown { get; internal set; }
		public GamePadThreeInput RightThumbstickLeft { get; internal set; }
		public GamePadThreeInput RightThumbstickRight { get; internal set; }
		public GamePadThreeInput RightThumbstickUp { get; internal set; }

		/// <summary>
		/// The setters are internal, so other code in the assembly can replace these after
		/// construction.
		/// </summary>
		public RightThumbstickThree() {
			RightStick = new GamePadThreeInput( Buttons.RightStick );
			RightThumbstickDown = new GamePadThreeInput( Buttons.RightThumbstickDown );
			RightThumbstickLeft = new GamePadThreeInput( Buttons.RightThumbstickLeft );
			RightThumbstickRight = new GamePadThreeInput( Buttons.RightThumbstickRight );
			RightThumbstickUp = new GamePadThreeInput( Buttons.RightThumbstickUp );
		}
	}
}
