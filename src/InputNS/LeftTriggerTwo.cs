/*
 * Exposes the left trigger both as a button-style input and as its analog position.
 */
using Microsoft.Xna.Framework.Input;

using GameEngine.CoreNS;


namespace GameEngine.InputNS
{
    sealed class LeftTriggerTwo
    {
        public GamePadTwoInput Trigger { get; internal set; }

        public float Position
        {
            get
            {
                // Read on each access from InputManager's current state; XNA gives 0 when the
                // trigger is released and 1 when it is fully pressed.
                return InputManager.Instance.GamePadPlayerTwo.CurrentState.Triggers.Left;
            }
        }

        public LeftTriggerTwo()
        {
            Trigger = new GamePadTwoInput(Buttons.LeftTrigger);
        }
    }
}
