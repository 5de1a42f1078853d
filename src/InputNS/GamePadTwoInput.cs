/*
 * Reports one button on the second player's gamepad through the Input interface, reading the
 * current and previous button states held by the InputManager singleton. The pressed and released
 * checks compare those two states to detect a change.
 */
namespace GameEngine.InputNS
{
    internal sealed class GamePadTwoInput : Input
    {
        private Microsoft.Xna.Framework.Input.Buttons Button { get; set; }

        public GamePadTwoInput(Microsoft.Xna.Framework.Input.Buttons button)
        {
            Button = button;
        }
        
        public override bool IsDown()
        {
            return InputManager.Instance.GamePadPlayerTwo.CurrentState.IsButtonDown(Button);
        }

        public override bool WasDown()
        {
            return InputManager.Instance.GamePadPlayerTwo.PreviousState.IsButtonDown(Button);
        }

        public override bool IsUp()
        {
            return InputManager.Instance.GamePadPlayerTwo.CurrentState.IsButtonUp(Button);
        }

        public override bool WasUp()
        {
            return InputManager.Instance.GamePadPlayerTwo.PreviousState.IsButtonUp(Button);
        }

        /// <summary>
        /// True only when the previous state has the button up and the current state has it down,
        /// so a held button reads false.
        /// </summary>
        public override bool IsPressed()
        {
            return WasUp() && IsDown();
        }

        /// <summary>
        /// Mirror of IsPressed: true only when the previous state has the button down and the
        /// current state has it up.
        /// </summary>
        public override bool IsReleased()
        {
            return WasDown() && IsUp();
        }
    }
}
