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
        private GamePadTwoInput ti;

        /// <summary>
        /// The down stick of the left thumbstick.
        /// </summary>
        private GamePadTwoInput tj;

        /// <summary>
        /// The left stick of the left thumbstick.
        /// </summary>
        private GamePadTwoInput tk;

        /// <summary>
        /// The right stick of the left thumbstick.
        /// </summary>
        private GamePadTwoInput tl;

        /// <summary>
        /// The up stick of the left thumbstick.
        /// </summary>
        private GamePadTwoInput tm;
        
        /// <summary>
        /// The left stick on the game pad.
        /// </summary>
        public GamePadTwoInput LeftStick
        {
            get
            {
                return this.ti;
            }

            // Only code in this assembly can replace these inputs after construction.
            internal set
            {
                this.ti = value;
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
                return this.tj;
            }

            internal set
            {
                this.tj = value;
            }
        }

        /// <summary>
        /// The left position of the stick.
        /// </summary>
        public GamePadTwoInput LeftThumbstickLeft
        {
            get
            {
                return this.tk;
            }

            internal set
            {
                this.tk = value;
            }
        }

        /// <summary>
        /// The right position of the stick.
        /// </summary>
        public GamePadTwoInput LeftThumbstickRight
        {
            get
            {
                return this.tl;
            }

            internal set
            {
                this.tl = value;
            }
        }

        /// <summary>
        /// The up position of the stick.
        /// </summary>
        public GamePadTwoInput LeftThumbstickUp
        {
            get
            {
                return this.tm;
            }

            internal set
            {
                this.tm = value;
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
