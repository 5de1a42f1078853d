using GameEngine.InputNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    ///<summary>
    ///To get the position of right trigger for player four
    /// and possibility to test if button idem pressed or not
    ///</summary>
    internal sealed class RightTriggerFour
    {
        public GamePadFourInput Trigger { get; internal set; }

        public float Position
        {
            get { return InputManager.Instance.GamePadPlayerFour.CurrentState.Triggers.Right; }
        }

        public RightTriggerFour()
        {
            Trigger = new GamePadFourInput(Buttons.RightTrigger);
        }
    }
}
