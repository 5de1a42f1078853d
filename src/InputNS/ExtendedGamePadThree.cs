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
    internal sealed class ExtendedGamePadThree : ExtendedGamePad
    {
        /// <summary>
        /// Game Pad capabilities.
        /// </summary>
        private static GamePadCapabilities gamePadCapabilities;

        /// <summary>
        /// A button.
        /// </summary>
        private static GamePadThreeInput a;

        /// <summary>
        /// B button.
        /// </summary>
        private static GamePadThreeInput b;

        /// <summary>
        /// X button.
        /// </summary>
        private static GamePadThreeInput x;

        /// <summary>
        /// Y button.
        /// </summary>
        private static GamePadThreeInput y;

        /// <summary>
        /// Start button.
        /// </summary>
        private static GamePadThreeInput start;

        /// <summary>
        /// Back button.
        /// </summary>
        private static GamePadThreeInput back;
        
        /// <summary>
        /// Big button.
        /// </summary>
        private static GamePadThreeInput bigButton;

        /// <summary>
        /// DPad button.
        /// </summary>
        private static DPadThree dPad;

        /// <summary>
        /// Left shoulder button.
        /// </summary>
        private static GamePadThreeInput leftShoulder;

        /// <summary>
        /// Right shoulder button.
        /// </summary>
        private static GamePadThreeInput rightShoulder;

        /// <summary>
        /// Left trigger button.
        /// </summary>
        private static LeftTriggerThree leftTrigger;

        /// <summary>
        /// Right trigger button.
        /// </summary>
        private static RightTriggerThree rightTrigger;
        
        /// <summary>
        /// Left Thumbstick button.
        /// </summary>
        private static LeftThumbstickThree leftThumbstick;

        /// <summary>
        /// Right Thumbstick button.
        /// </summary>
        private static RightThumbstickThree rightThumbstick;
        
        /// <summary>
        /// Gets or sets the game pad capabilities.
        /// </summary>
        public static GamePadCapabilities GamePadCapabilities
        {
            get
            {
                return ExtendedGamePadThree.gamePadCapabilities;
            }

            // Setters are internal so outside code can read the inputs but not replace them.
            internal set
            {
                ExtendedGamePadThree.gamePadCapabilities = value;
            }
        }

        /// <summary>
        /// Gets or sets A button.
        /// </summary>
        public static GamePadThreeInput A
        {
            get
            {
                return ExtendedGamePadThree.a;
            }

            internal set
            {
                ExtendedGamePadThree.a = value;
            }
        }

        /// <summary>
        /// Gets or sets B button.
        /// </summary>
        public static GamePadThreeInput B
        {
            get
            {
                return ExtendedGamePadThree.b;
            }

            internal set
            {
                ExtendedGamePadThree.b = value;
            }
        }

        /// <summary>
        /// Gets X button.
        /// </summary>
        public static GamePadThreeInput X
        {
            get
            {
                return ExtendedGamePadThree.x;
            }

            internal set
            {
                ExtendedGamePadThree.x = value;
            }
        }

        /// <summary>
        /// Gets Y button.
        /// </summary>
        public static GamePadThreeInput Y
        {
            get
            {
                return ExtendedGamePadThree.y;
            }

            internal set
            {
                ExtendedGamePadThree.y = value;
            }
        }

        /// <summary>
        /// Gets Start button.
        /// </summary>
        public static GamePadThreeInput Start
        {
            get
            {
                return ExtendedGamePadThree.start;
            }

            internal set
            {
                ExtendedGamePadThree.start = value;
            }
        }

        /// <summary>
        /// Gets Back button.
        /// </summary>
        public static GamePadThreeInput Back
        {
            get
            {
                return ExtendedGamePadThree.back;
            }

            internal set
            {
                ExtendedGamePadThree.back = value;
            }
        }

        /// <summary>
        /// Gets Big button.
        /// </summary>
        public static GamePadThreeInput BigButton
        {
            get
            {
                return ExtendedGamePadThree.bigButton;
            }

            internal set
            {
                ExtendedGamePadThree.bigButton = value;
            }
        }

        /// <summary>
        /// Gets DPad button.
        /// </summary>
        public static DPadThree DPad
        {
            get
            {
                return ExtendedGamePadThree.dPad;
            }

            internal set
            {
                ExtendedGamePadThree.dPad = value;
            }
        }

        /// <summary>
        /// Gets Left shoulder button.
        /// </summary>
        public static GamePadThreeInput LeftShoulder
        {
            get
            {
                return ExtendedGamePadThree.leftShoulder;
            }

            internal set
            {
                ExtendedGamePadThree.leftShoulder = value;
            }
        }

        /// <summary>
        /// Gets Right shoulder button.
        /// </summary>
        public static GamePadThreeInput RightShoulder
        {
            get
            {
                return ExtendedGamePadThree.rightShoulder;
            }

            internal set
            {
                ExtendedGamePadThree.rightShoulder = value;
            }
        }

        /// <summary>
        /// Gets Left trigger button.
        /// </summary>
        public static LeftTriggerThree LeftTrigger
        {
            get
            {
                return ExtendedGamePadThree.leftTrigger;
            }

            internal set
            {
                ExtendedGamePadThree.leftTrigger = value;
            }
        }

        /// <summary>
        /// Gets Right trigger button.
        /// </summary>
        public static RightTriggerThree RightTrigger
        {
            get
            {
                return ExtendedGamePadThree.rightTrigger;
            }

            internal set
            {
                ExtendedGamePadThree.rightTrigger = value;
            }
        }

        /// <summary>
        /// Gets Left Thumbstick button.
        /// </summary>
        public static LeftThumbstickThree LeftThumbstick
        {
            get
            {
                return ExtendedGamePadThree.leftThumbstick;
            }

            internal set
            {
                ExtendedGamePadThree.leftThumbstick = value;
            }
        }

        /// <summary>
        /// Gets Right Thumbstick button.
        /// </summary>
        public static RightThumbstickThree RightThumbstick
        {
            get
            {
                return ExtendedGamePadThree.rightThumbstick;
            }

            internal set
            {
                ExtendedGamePadThree.rightThumbstick = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedGamePadThree"/> class.
        /// </summary>
        public ExtendedGamePadThree()
            : base(PlayerIndex.Three)
        {
            // Capabilities are read once when constructed; a pad connected or swapped later is not
            // reflected until a new instance is made.
            ExtendedGamePadThree.GamePadCapabilities = GamePad.GetCapabilities(PlayerIndex.Three);
            // All inputs are static, so constructing another ExtendedGamePadThree replaces them
            // for every user; keep to one instance.
            ExtendedGamePadThree.A = new GamePadThreeInput(Buttons.A);
            ExtendedGamePadThree.B = new GamePadThreeInput(Buttons.B);
            ExtendedGamePadThree.X = new GamePadThreeInput(Buttons.X);
            ExtendedGamePadThree.Y = new GamePadThreeInput(Buttons.Y);
            ExtendedGamePadThree.Start = new GamePadThreeInput(Buttons.Start);
            ExtendedGamePadThree.Back = new GamePadThreeInput(Buttons.Back);
            ExtendedGamePadThree.BigButton = new GamePadThreeInput(Buttons.BigButton);
            // The DPad, triggers and thumbsticks are composite objects that build their own
            // player-three inputs.
            ExtendedGamePadThree.DPad = new DPadThree();
            ExtendedGamePadThree.LeftShoulder = new GamePadThreeInput(Buttons.LeftShoulder);
            ExtendedGamePadThree.RightShoulder = new GamePadThreeInput(Buttons.RightShoulder);
            ExtendedGamePadThree.LeftTrigger = new LeftTriggerThree();
            ExtendedGamePadThree.RightTrigger = new RightTriggerThree();
            // These use the player-three input types, kept separate from player two's so each
            // reads its own pad.
            ExtendedGamePadThree.LeftThumbstick = new LeftThumbstickThree();
            ExtendedGamePadThree.RightThumbstick = new RightThumbstickThree();
        }
    }
}
