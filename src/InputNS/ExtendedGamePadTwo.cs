namespace GameEngine.InputNS
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;
    using GameEngine.MsgNS;
    using GameEngine.InputNS;

    /// <summary>
    /// A higher version of the gamepad manager supplied by XNA.
    /// Features an extended version of input support for users. Meant as a singleton.
    /// </summary>
    internal sealed class ExtendedGamePadTwo : ExtendedGamePad
    {
        /// <summary>
        /// Game Pad capabilities.
        /// </summary>
        private static GamePadCapabilities gamePadCapabilities;

        /// <summary>
        /// A button.
        /// </summary>
        private static GamePadTwoInput a;

        /// <summary>
        /// B button.
        /// </summary>
        private static GamePadTwoInput b;

        /// <summary>
        /// X button.
        /// </summary>
        private static GamePadTwoInput x;

        /// <summary>
        /// Y button.
        /// </summary>
        private static GamePadTwoInput y;

        /// <summary>
        /// Start button.
        /// </summary>
        private static GamePadTwoInput start;

        /// <summary>
        /// Back button.
        /// </summary>
        private static GamePadTwoInput back;
        
        /// <summary>
        /// Big button.
        /// </summary>
        private static GamePadTwoInput bigButton;

        /// <summary>
        /// DPad button.
        /// </summary>
        private static DPadTwo dPad;

        /// <summary>
        /// Left shoulder button.
        /// </summary>
        private static GamePadTwoInput leftShoulder;

        /// <summary>
        /// Right shoulder button.
        /// </summary>
        private static GamePadTwoInput rightShoulder;

        /// <summary>
        /// Left trigger button.
        /// </summary>
        private static LeftTriggerTwo leftTrigger;

        /// <summary>
        /// Right trigger button.
        /// </summary>
        private static RightTriggerTwo rightTrigger;
        
        /// <summary>
        /// Left Thumbstick button.
        /// </summary>
        private static LeftThumbstickTwo leftThumbstick;

        /// <summary>
        /// Right Thumbstick button.
        /// </summary>
        private static RightThumbstickTwo rightThumbstick;
        
        /// <summary>
        /// Gets or sets the game pad capabilities.
        /// </summary>
        public static GamePadCapabilities GamePadCapabilities
        {
            get
            {
                return ExtendedGamePadTwo.gamePadCapabilities;
            }

            // Setters are internal so outside code can read the inputs but not replace them.
            internal set
            {
                ExtendedGamePadTwo.gamePadCapabilities = value;
            }
        }

        /// <summary>
        /// Gets or sets A button.
        /// </summary>
        public static GamePadTwoInput A
        {
            get
            {
                return ExtendedGamePadTwo.a;
            }

            internal set
            {
                ExtendedGamePadTwo.a = value;
            }
        }

        /// <summary>
        /// Gets or sets B button.
        /// </summary>
        public static GamePadTwoInput B
        {
            get
            {
                return ExtendedGamePadTwo.b;
            }

            internal set
            {
                ExtendedGamePadTwo.b = value;
            }
        }

        /// <summary>
        /// Gets X button.
        /// </summary>
        public static GamePadTwoInput X
        {
            get
            {
                return ExtendedGamePadTwo.x;
            }

            internal set
            {
                ExtendedGamePadTwo.x = value;
            }
        }

        /// <summary>
        /// Gets Y button.
        /// </summary>
        public static GamePadTwoInput Y
        {
            get
            {
                return ExtendedGamePadTwo.y;
            }

            internal set
            {
                ExtendedGamePadTwo.y = value;
            }
        }

        /// <summary>
        /// Gets Start button.
        /// </summary>
        public static GamePadTwoInput Start
        {
            get
            {
                return ExtendedGamePadTwo.start;
            }

            internal set
            {
                ExtendedGamePadTwo.start = value;
            }
        }

        /// <summary>
        /// Gets Back button.
        /// </summary>
        public static GamePadTwoInput Back
        {
            get
            {
                return ExtendedGamePadTwo.back;
            }

            internal set
            {
                ExtendedGamePadTwo.back = value;
            }
        }

        /// <summary>
        /// Gets Big button.
        /// </summary>
        public static GamePadTwoInput BigButton
        {
            get
            {
                return ExtendedGamePadTwo.bigButton;
            }

            internal set
            {
                ExtendedGamePadTwo.bigButton = value;
            }
        }

        /// <summary>
        /// Gets DPad button.
        /// </summary>
        public static DPadTwo DPad
        {
            get
            {
                return ExtendedGamePadTwo.dPad;
            }

            internal set
            {
                ExtendedGamePadTwo.dPad = value;
            }
        }

        /// <summary>
        /// Gets Left shoulder button.
        /// </summary>
        public static GamePadTwoInput LeftShoulder
        {
            get
            {
                return ExtendedGamePadTwo.leftShoulder;
            }

            internal set
            {
                ExtendedGamePadTwo.leftShoulder = value;
            }
        }

        /// <summary>
        /// Gets Right shoulder button.
        /// </summary>
        public static GamePadTwoInput RightShoulder
        {
            get
            {
                return ExtendedGamePadTwo.rightShoulder;
            }

            internal set
            {
                ExtendedGamePadTwo.rightShoulder = value;
            }
        }

        /// <summary>
        /// Gets Left trigger button.
        /// </summary>
        public static LeftTriggerTwo LeftTrigger
        {
            get
            {
                return ExtendedGamePadTwo.leftTrigger;
            }

            internal set
            {
                ExtendedGamePadTwo.leftTrigger = value;
            }
        }

        /// <summary>
        /// Gets Right trigger button.
        /// </summary>
        public static RightTriggerTwo RightTrigger
        {
            get
            {
                return ExtendedGamePadTwo.rightTrigger;
            }

            internal set
            {
                ExtendedGamePadTwo.rightTrigger = value;
            }
        }

        /// <summary>
        /// Gets Left Thumbstick button.
        /// </summary>
        public static LeftThumbstickTwo LeftThumbstick
        {
            get
            {
                return ExtendedGamePadTwo.leftThumbstick;
            }

            internal set
            {
                ExtendedGamePadTwo.leftThumbstick = value;
            }
        }

        /// <summary>
        /// Gets Right Thumbstick button.
        /// </summary>
        public static RightThumbstickTwo RightThumbstick
        {
            get
            {
                return ExtendedGamePadTwo.rightThumbstick;
            }

            internal set
            {
                ExtendedGamePadTwo.rightThumbstick = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedGamePadTwo"/> class.
        /// </summary>
        public ExtendedGamePadTwo()
            : base(PlayerIndex.Two)
        {
            // Capabilities are read once when constructed; a pad connected or swapped later is not
            // reflected until a new instance is made.
            ExtendedGamePadTwo.GamePadCapabilities = GamePad.GetCapabilities(PlayerIndex.Two);
            // All inputs are static, so constructing another ExtendedGamePadTwo replaces them for
            // every user; keep to one instance.
            ExtendedGamePadTwo.A = new GamePadTwoInput(Buttons.A);
            ExtendedGamePadTwo.B = new GamePadTwoInput(Buttons.B);
            ExtendedGamePadTwo.X = new GamePadTwoInput(Buttons.X);
            ExtendedGamePadTwo.Y = new GamePadTwoInput(Buttons.Y);
            ExtendedGamePadTwo.Start = new GamePadTwoInput(Buttons.Start);
            ExtendedGamePadTwo.Back = new GamePadTwoInput(Buttons.Back);
            ExtendedGamePadTwo.BigButton = new GamePadTwoInput(Buttons.BigButton);
            // The DPad, triggers and thumbsticks are composite objects that build their own
            // player-two inputs.
            ExtendedGamePadTwo.DPad = new DPadTwo();
            ExtendedGamePadTwo.LeftShoulder = new GamePadTwoInput(Buttons.LeftShoulder);
            ExtendedGamePadTwo.RightShoulder = new GamePadTwoInput(Buttons.RightShoulder);
            ExtendedGamePadTwo.LeftTrigger = new LeftTriggerTwo();
            ExtendedGamePadTwo.RightTrigger = new RightTriggerTwo();
            // The thumbstick reads player two's state through InputManager, so InputManager must
            // be updated for its Position to change.
            ExtendedGamePadTwo.LeftThumbstick = new LeftThumbstickTwo();
            ExtendedGamePadTwo.RightThumbstick = new RightThumbstickTwo();
        }
    }
}
