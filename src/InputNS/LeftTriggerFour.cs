/*
 * Pairs player four's left trigger as a button input with its live analog position, read from the
 * pad's current state in the 0 to 1 range.
 */
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    sealed class LeftTriggerFour
    {
        public GamePadFourInput Trigger { get; internal set; }
        public float Position
        {
            get
            {
                return InputManager.Instance.GamePadPlayerFour.CurrentState.Triggers.Left;
            }
        }
        public LeftTriggerFour()
        {
            Trigger = new GamePadFourInput(Buttons.LeftTrigger);
        }
    }
}
