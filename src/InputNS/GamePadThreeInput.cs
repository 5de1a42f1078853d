/*
 * Checks one button on the third player's gamepad against the current and previous states held by
 * the InputManager singleton. Press and release are edge tests that compare the two states.
 */
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    sealed class GamePadThreeInput: Input
    {
        private Buttons _button;

        private Buttons Button
        {
            get { return _button; }
            set { _button = value; }
        }

        /// <summary>
        /// The button is set once here; the property is private, so nothing outside can change it
        /// later.
        /// </summary>
        public GamePadThreeInput(Buttons button) : base()
        {
            this.Button = button;
        }

        public override bool IsDown()
        {
            return InputManager.Instance.GamePadPlayerThree.CurrentState.IsButtonDown(Button);
        }

        public override bool WasDown()
        {
            return InputManager.Instance.GamePadPlayerThree.PreviousState.IsButtonDown(Button);
        }

        public override bool IsUp()
        {
            return InputManager.Instance.GamePadPlayerThree.CurrentState.IsButtonUp(Button);
        }

        public override bool WasUp()
        {
            return InputManager.Instance.GamePadPlayerThree.PreviousState.IsButtonUp(Button);
        }

        public override bool IsPressed()
        {
            // A button held down in both states gives false here. Only an up-then-down change
            // counts.
            return this.WasUp() && this.IsDown();
        }

        public override bool IsReleased()
        {
            // Mirror of IsPressed: true only for a down-then-up change.
            return this.WasDown() && this.IsUp();
        }
    }
}
