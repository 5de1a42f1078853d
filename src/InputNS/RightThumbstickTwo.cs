/*
 * Groups player two's right thumbstick inputs: Position returns the stick's analog deflection,
 * read from InputManager's player-two state on every get rather than stored, and the five
 * GamePadTwoInput members wrap the stick click and its four direction buttons.
 */
namespace GameEngine.InputNS
{    
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;

    class RightThumbstickTwo
    {        
        public GamePadTwoInput RightStick { get; internal set; }
        public Vector2 Position
        {
            get
            {
                return InputManager.Instance.GamePadPlayerTwo.CurrentState.ThumbSticks.Right;
            }
        }

        public GamePadTwoInput RightThumbstickDown { get; internal set; }
        public GamePadTwoInput RightThumbstickLeft { get; internal set; }
        public GamePadTwoInput RightThumbstickRight { get; internal set; }
        public GamePadTwoInput RightThumbstickUp { get; internal set; }

        public RightThumbstickTwo()
        {
            this.RightStick = new GamePadTwoInput(Buttons.RightStick);             
            // XNA reports each stick direction as its own Buttons flag, so the four directions can
            // be tracked as separate presses.
            this.RightThumbstickDown = new GamePadTwoInput(Buttons.RightThumbstickDown);
            this.RightThumbstickLeft = new GamePadTwoInput(Buttons.RightThumbstickLeft);
            this.RightThumbstickRight = new GamePadTwoInput(Buttons.RightThumbstickRight);
            this.RightThumbstickUp = new GamePadTwoInput(Buttons.RightThumbstickUp);
        }
    }
}
