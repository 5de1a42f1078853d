/*
 * Does the same for player two's right trigger: a button input plus the current analog pull, from
 * 0 to 1.
 */
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    sealed class RightTriggerTwo
    {
        public GamePadTwoInput Trigger { get; internal set; }
        public float Position { get {
            return InputManager.Instance.GamePadPlayerTwo.CurrentState.Triggers.Right; }
        }
        
        public RightTriggerTwo()
        {
            Trigger = new GamePadTwoInput(Buttons.RightTrigger);
        }
    }
}
