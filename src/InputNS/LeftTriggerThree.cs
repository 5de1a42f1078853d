/*
 * Exposes the third game pad's left trigger both as a button input and as an analog Position, read
 * from the pad's current state, from 0 when released to 1 when fully pressed.
 */
using Microsoft.Xna.Framework;
using GameEngine.MsgNS;

namespace GameEngine.InputNS
{
    internal sealed class LeftTriggerThree
    {
        #region Properties

        public GamePadThreeInput Trigger { get; internal set; }
        public float Position { get { return InputManager.Instance.GamePadPlayerThree.CurrentState.Triggers.Left; } }

        #endregion Properties

        #region Constructors

        public LeftTriggerThree()
        {
            Trigger = new GamePadThreeInput(Microsoft.Xna.Framework.Input.Buttons.LeftTrigger);
        }

        #endregion Constructors
    }
}
