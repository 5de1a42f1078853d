using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    /// <summary>
    /// Encapsulates a controller's button that does not have an equivalient with keyboard.
    /// For example, this is used for all Xbox 360 buttons (A, B, X, Y, LB, LT, RT, etc).
    /// </summary>
    sealed class GamePadOneInput : Input
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:GameEngine.InputNS.GamePadOneInput" /> class.
        /// </summary>
        /// <param name="button">The XNA button.</param>
        public GamePadOneInput(Buttons button)
        {
            Button = button;
        }

        /// <summary>
        /// The XNA button to check.
        /// </summary>
        private Buttons Button
        {
            get;
            set;
        }

        /// <summary>
        /// Determines whether this action is pressed.
        /// </summary>
        public override bool IsDown()
        {
            // Always reads the player-one pad; no other player index is checked.
            return InputManager.Instance.GamePadPlayerOne.CurrentState.IsButtonDown(Button);
        }

        /// <summary>
        /// Determines whether this action was pressed in the previous frame.
        /// </summary>
        public override bool WasDown()
        {
            // Edges are found by comparing this previous state with the current one, so both must
            // come from different frames.
            return InputManager.Instance.GamePadPlayerOne.PreviousState.IsButtonDown(Button);
        }

        /// <summary>
        /// Determines whether this action is currently released.
        /// </summary>
        public override bool IsUp()
        {
            return InputManager.Instance.GamePadPlayerOne.CurrentState.IsButtonUp(Button);
        }

        /// <summary>
        /// Determines whether this action was released in the previous frame.
        /// </summary>
        public override bool WasUp()
        {
            return InputManager.Instance.GamePadPlayerOne.PreviousState.IsButtonUp(Button);
        }

        /// <summary>
        /// Determines whether this action was just pressed.
        /// </summary>
        public override bool IsPressed()
        {
            // True only on the frame of the change: up in the previous state and down in the
            // current one. While the button is held, IsDown stays true but this returns false from
            // the next frame on.
            return WasUp() && IsDown();
        }

        /// <summary>
        /// Determines whether this action was just released.
        /// </summary>
        public override bool IsReleased()
        {
            // Mirror of IsPressed: true only when the previous state has the button down and the
            // current one has it up.
            return WasDown() && IsUp();
        }
    }
}
