/*
 * Reads one button of player four's pad through InputManager's singleton, whose GamePadPlayerFour
 * keeps a current and a previous state. The level checks read one of those states, and the edge
 * checks combine both.
 */
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    /// <summary>
    /// One button of player four's pad, read from the states InputManager keeps for that pad.
    /// </summary>
    sealed class GamePadFourInput : Input
    {
        private Buttons Button { get; set; }

        public GamePadFourInput(Buttons button)
        {
            Button = button;
        }

        public override bool IsDown() { return InputManager.Instance.GamePadPlayerFour.CurrentState.IsButtonDown(Button); }

        public override bool WasDown() { return InputManager.Instance.GamePadPlayerFour.PreviousState.IsButtonDown(Button); }

        public override bool IsUp() { return InputManager.Instance.GamePadPlayerFour.CurrentState.IsButtonUp(Button); }

        public override bool WasUp() { return InputManager.Instance.GamePadPlayerFour.PreviousState.IsButtonUp(Button); }

        /// <summary>
        /// True only when the button was up in the previous state and is down in the current one,
        /// so a button held down in both is not a press.
        /// </summary>
        public override bool IsPressed() { return WasUp() && IsDown(); }

        public override bool IsReleased() { return WasDown() && IsUp(); }
    }
}
