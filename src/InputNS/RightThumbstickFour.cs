/*
 * Exposes player four's right stick. Position reads the analog value from the shared InputManager
 * state on every get. RightStick and the four direction properties wrap the matching Buttons
 * values as GamePadFourInput for press tests.
 */
using GameEngine.InputNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    ///<summary>
    ///To get the position of right stick for player four
    /// and possibility to test if button idem pressed or not
    ///</summary>
    internal class RightThumbstickFour
    {
        public GamePadFourInput RightStick { get; internal set; }
        /// <summary>
        /// Nothing is cached, so the value reflects the last InputManager.Update; in XNA each axis
        /// ranges from -1 to 1.
        /// </summary>
        public Vector2 Position
        {
            get { return InputManager.Instance.GamePadPlayerFour.CurrentState.ThumbSticks.Right; }
        }

        public GamePadFourInput RightThumbstickDown { get; internal set; }
        public GamePadFourInput RightThumbstickLeft { get; internal set; }
        public GamePadFourInput RightThumbstickRight { get; internal set; }
        public GamePadFourInput RightThumbstickUp { get; internal set; }


        public RightThumbstickFour()
        {
            RightStick = new GamePadFourInput(Buttons.RightStick);
            RightThumbstickDown = new GamePadFourInput(Buttons.RightThumbstickDown);
            RightThumbstickLeft = new GamePadFourInput(Buttons.RightThumbstickLeft);

            RightThumbstickRight = new GamePadFourInput(Buttons.RightThumbstickRight);
            RightThumbstickUp = new GamePadFourInput(Buttons.RightThumbstickUp);
        }
    }
}
