/*
 * Groups the left-stick inputs of the fourth game pad: the stick click and its four digital
 * directions as GamePadFourInput objects, plus the raw analog position.
 */
using Microsoft.Xna.Framework;
using GameEngine.MsgNS;

namespace GameEngine.InputNS
{
    internal class LeftThumbstickFour
    {
        #region Properties

        public GamePadFourInput LeftStick { get; internal set; }
        public Vector2 Position
        {
            get
            {
                // Reads InputManager's latest snapshot of pad four. Each axis is in XNA's -1 to 1
                // range, with up as positive Y.
                return InputManager.Instance.GamePadPlayerFour.CurrentState.ThumbSticks.Left;
            }
        }
        public GamePadFourInput LeftThumbstickDown { get; internal set; }
        public GamePadFourInput LeftThumbstickLeft { get; internal set; }
        public GamePadFourInput LeftThumbstickRight { get; internal set; }
        public GamePadFourInput LeftThumbstickUp { get; internal set; }

        #endregion Properties

        #region Constructors

        public LeftThumbstickFour()
        {
            LeftStick = new GamePadFourInput(Microsoft.Xna.Framework.Input.Buttons.LeftStick);
            // XNA reports these four directions as buttons that are held while the stick is pushed
            // far enough that way.
            LeftThumbstickDown = new GamePadFourInput(Microsoft.Xna.Framework.Input.Buttons.LeftThumbstickDown);
            LeftThumbstickLeft = new GamePadFourInput(Microsoft.Xna.Framework.Input.Buttons.LeftThumbstickLeft);
            LeftThumbstickRight = new GamePadFourInput(Microsoft.Xna.Framework.Input.Buttons.LeftThumbstickRight);
            LeftThumbstickUp = new GamePadFourInput(Microsoft.Xna.Framework.Input.Buttons.LeftThumbstickUp);
        }

        #endregion Constructors
    }
}
