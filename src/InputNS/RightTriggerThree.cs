/*
 * Exposes player three's right trigger: Position is read from InputManager's player-three state on
 * each get, from 0 released to 1 fully pressed, and Trigger wraps the same trigger as a digital
 * button.
 */
namespace GameEngine.InputNS
{
    using Microsoft.Xna.Framework.Input;
    sealed class RightTriggerThree
    {
        public GamePadThreeInput Trigger { get; internal set; }
        public float Position
        {
            get
            {
                return InputManager.Instance.GamePadPlayerThree.CurrentState.Triggers.Right;
            }
        }

        public RightTriggerThree()
        {
            this.Trigger = new GamePadThreeInput(Buttons.RightTrigger);
        }
    }
}
