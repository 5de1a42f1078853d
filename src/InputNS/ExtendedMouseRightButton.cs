/*
 * Right mouse button input that compares the current and previous mouse states held by
 * InputManager. It reports the held state as well as one-frame press and release edges.
 */
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS {
	// stores all the data pertaining to a button
	internal sealed class ExtendedMouseRightButton : Input {
		public ExtendedMouseRightButton( ) : base( ) {
		}

		// functions
		public override bool IsDown( ) {
			return InputManager.Instance.ExtendedMouse.CurrentState.RightButton == ButtonState.Pressed;
		}
		public override bool WasDown( ) {
			return InputManager.Instance.ExtendedMouse.PreviousState.RightButton == ButtonState.Pressed;
		}
		public override bool IsUp( ) {
			return InputManager.Instance.ExtendedMouse.CurrentState.RightButton == ButtonState.Released;
		}
		public override bool WasUp( ) {
			return InputManager.Instance.ExtendedMouse.PreviousState.RightButton == ButtonState.Released;
		}
		/// <summary>
		/// True only on the frame the button goes down, when the previous state is Released and the
		/// current one is Pressed.
		/// </summary>
		public override bool IsPressed( ) {
			return WasUp( ) && IsDown( );
		}
		/// <summary>
		/// Mirrors IsPressed for the frame the button is let go.
		/// </summary>
		public override bool IsReleased( ) {
			return WasDown( ) && IsUp( );
		}
	}
}
