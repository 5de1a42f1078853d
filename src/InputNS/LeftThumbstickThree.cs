/*
 * Groups the left thumbstick controls of the third gamepad: the stick click, four direction
 * inputs, and an analog Position taken live from InputManager's player-three state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS {
	// this class stores a variety of game controls
	internal class LeftThumbstickThree {
		public GamePadThreeInput LeftStick { get; internal set; }
		/// <summary>
		/// Position is read on every access rather than cached, so it reflects the latest state
		/// InputManager holds, with each axis running from -1 to 1.
		/// </summary>
		public Vector2 Position { 
			get { return ( InputManager.Instance.GamePadPlayerThree.CurrentState.ThumbSticks.Left) ; }
		}
		public GamePadThreeInput LeftThumbstickDown { get; internal set; }
		public GamePadThreeInput LeftThumbstickLeft { get; internal set; }
		public GamePadThreeInput LeftThumbstickRight { get; internal set; }
		public GamePadThreeInput LeftThumbstickUp { get; internal set; }

		public LeftThumbstickThree() {
			LeftStick = new GamePadThreeInput( Buttons.LeftStick );
			LeftThumbstickDown = new GamePadThreeInput( Buttons.LeftThumbstickDown );
			LeftThumbstickLeft = new GamePadThreeInput( Buttons.LeftThumbstickLeft );
			LeftThumbstickRight = new GamePadThreeInput( Buttons.LeftThumbstickRight );
			LeftThumbstickUp = new GamePadThreeInput( Buttons.LeftThumbstickUp );
		}
	}
}
