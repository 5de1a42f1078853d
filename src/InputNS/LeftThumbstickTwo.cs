namespace GameEngine.InputNS
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// The left thumb stick of the game pad, includes direction information.
    /// </summary>
    internal class LeftThumbstickTwo
    {
        /// <summary>
        /// The left stick button.
        /// </summary>
        private GamePadTwoInput leftStick;

        /// <summary>
        /// The down stick of the left thumbstick.
        /// </summary>
        private GamePadTwoInput leftThumbstickDown;

        /// <summary>
        /// The left stick of the left thumbstick.
        /// </summary>
        private GamePadTwoInput leftThumbstickLeft;

        /// <summary>
        /// The right stick of the left thumbstick.
        /// </summary>
        private GamePadTwoInput leftThumbstickRight;

        /// <summary>
        /// The up stick of the left thumbstick.
        /// </summary>
        private GamePadTwoInput leftThumbstickUp;
        
        /// <summary>
        /// The left stick on the game pad.
        /// </summary>
        public GamePadTwoInput LeftStick
        {
            get
            {
                return this.leftStick;
            }

            // Only code in this assembly can replace these inputs after construction.
            internal set
            {
                this.leftStick = value;
            }
        }

        /// <summary>
        /// The position of the stick.
        /// </summary>
        public Vector2 Position
        {
            get
            {
                // Position is read live from player two's current pad state each time, not stored,
                // so it reflects the latest input poll; values range from -1 to 1 on each axis.
                return InputManager.Instance.GamePadPlayerTwo.CurrentState.ThumbSticks.Left;
            }
        }

        /// <summary>
        /// The down position of the stick.
        /// </summary>
        public GamePadTwoInput LeftThumbstickDown
        {
            get
            {
                return this.leftThumbstickDown;
            }

            internal set
            {
                this.leftThumbstickDown = value;
            }
        }

        /// <summary>
        /// The left position of the stick.
        /// </summary>
        public GamePadTwoInput LeftThumbstickLeft
        {
            get
            {
                return this.leftThumbstickLeft;
            }

            internal set
            {
                this.leftThumbstickLeft = value;
            }
        }

        /// <summary>
        /// The right position of the stick.
        /// </summary>
        public GamePadTwoInput LeftThumbstickRight
        {
            get
            {
                return this.leftThumbstickRight;
            }

            internal set
            {
                this.leftThumbstickRight = value;
            }
        }

        /// <summary>
        /// The up position of the stick.
        /// </summary>
        public GamePadTwoInput LeftThumbstickUp
        {
            get
            {
                return this.leftThumbstickUp;
            }

            internal set
            {
                this.leftThumbstickUp = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="LeftThumbstickTwo"/> class.
        /// </summary>
        public LeftThumbstickTwo()
        {
            // The stick click and the four directions are separate inputs, each tied to its own
            // XNA button flag.
            this.LeftStick = new GamePadTwoInput(Buttons.LeftStick);
            // The direction inputs report the stick pushed past XNA's threshold, as digital
            // presses, while Position gives the analog value.
            this.LeftThumbstickDown = new GamePadTwoInput(Buttons.LeftThumbstickDown);
            this.LeftThumbstickLeft = new GamePadTwoInput(Buttons.LeftThumbstickLeft);
            this.LeftThumbstickRight = new GamePadTwoInput(Buttons.LeftThumbstickRight);
            this.LeftThumbstickUp = new GamePadTwoInput(Buttons.LeftThumbstickUp);
        }
    }
}
