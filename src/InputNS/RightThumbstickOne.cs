/*
 * Groups the right thumbstick controls of the first gamepad: the stick press and four directions
 * as GamePadOneInput wrappers, plus Position from InputManager's player-one state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS {
	// this class stores a variety of game controls
	internal class RightThumbstickOne {
		public GamePadOneInput RightStick { get; internal set; }
		/// <summary>
		/// The value is read from the current state on each call, and Y grows when the stick is
		/// pushed up, unlike screen coordinates.
		/// </summary>
		public Vector2 Position { 
			get { return ( InputManager.Instance.GamePadPlayerOne.CurrentState.ThumbSticks.Right); }
		}
		public GamePadOneInput RightThumbstickDown { get; internal set; }
		public GamePadOneInput RightThumbstickLeft { get; internal set; }
		public GamePadOneInput RightThumbstickRight { get; internal set; }
		public GamePadOneInput RightThumbstickUp { get; internal set; }

		public RightThumbstickOne() {
			RightStick = new GamePadOneInput( Buttons.RightStick );
			RightThumbstickDown = new GamePadOneInput( Buttons.RightThumbstickDown );
			RightThumbstickLeft = new GamePadOneInput( Buttons.RightThumbstickLeft );
			RightThumbstickRight = new GamePadOneInput( Buttons.RightThumbstickRight );
			RightThumbstickUp = new GamePadOneInput( Buttons.RightThumbstickUp );
		}
	}
}
