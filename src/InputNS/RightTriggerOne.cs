using GameEngine.InputNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    ///<summary>
    ///To get the position of right trigger for player one
    /// and possibility to test if button idem pressed or not
    ///</summary>
    internal sealed class RightTriggerOne
    {
        public GamePadOneInput Trigger { get; internal set; }

        /// <summary>
        /// Analog value from the current gamepad state, in the range 0 to 1.
        /// </summary>
        public float Position
        {
            get { return InputManager.Instance.GamePadPlayerOne.CurrentState.Triggers.Right; }
        }

        public RightTriggerOne()
        {
            Trigger = new GamePadOneInput(Buttons.RightTrigger);
        }
    }
}
