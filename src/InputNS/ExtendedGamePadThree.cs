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
        private static GamePadCapabilities ud;

        /// <summary>
        /// A button.
        /// </summary>
        private static GamePadThreeInput ue;

        /// <summary>
        /// B button.
        /// </summary>
        private static GamePadThreeInput uf;

        /// <summary>
        /// X button.
        /// </summary>
        private static GamePadThreeInput ug;

        /// <summary>
        /// Y button.
        /// </summary>
        private static GamePadThreeInput uh;

        /// <summary>
        /// Start button.
        /// </summary>
        private static GamePadThreeInput ui;

        /// <summary>
        /// Back button.
        /// </summary>
        private static GamePadThreeInput uj;
        
        /// <summary>
        /// Big button.
        /// </summary>
        private static GamePadThreeInput uk;

        /// <summary>
        /// DPad button.
        /// </summary>
        private static DPadThree ul;

        /// <summary>
        /// Left shoulder button.
        /// </summary>
        private static GamePadThreeInput um;

        /// <summary>
        /// Right shoulder button.
        /// </summary>
        private static GamePadThreeInput un;

        /// <summary>
        /// Left trigger button.
        /// </summary>
        private static LeftTriggerThree uo;

        /// <summary>
        /// Right trigger button.
        /// </summary>
        private static RightTriggerThree up;
        
        /// <summary>
        /// Left Thumbstick button.
        /// </summary>
        private static LeftThumbstickThree uq;

        /// <summary>
        /// Right Thumbstick button.
        /// </summary>
        private static RightThumbstickThree ur;
        
        /// <summary>
        /// Gets or sets the game pad capabilities.
        /// </summary>
        public static GamePadCapabilities GamePadCapabilities
        {
            get
            {
                return ExtendedGamePadThree.ud;
            }

            // Setters are internal so outside code can read the inputs but not replace them.
            internal set
            {
                ExtendedGamePadThree.ud = value;
            }
        }

        /// <summary>
        /// Gets or sets A button.
        /// </summary>
        public static GamePadThreeInput A
        {
            get
            {
                return ExtendedGamePadThree.ue;
            }

            internal set
            {
                ExtendedGamePadThree.ue = value;
            }
        }

        /// <summary>
        /// Gets or sets B button.
        /// </summary>
        public static GamePadThreeInput B
        {
            get
            {
                return ExtendedGamePadThree.uf;
            }

            internal set
            {
                ExtendedGamePadThree.uf = value;
            }
        }

        /// <summary>
        /// Gets X button.
        /// </summary>
        public static GamePadThreeInput X
        {
            get
            {
                return ExtendedGamePadThree.ug;
            }

            internal set
            {
                ExtendedGamePadThree.ug = value;
            }
        }

        /// <summary>
        /// Gets Y button.
        /// </summary>
        public static GamePadThreeInput Y
        {
            get
            {
                return ExtendedGamePadThree.uh;
            }

            internal set
            {
                ExtendedGamePadThree.uh = value;
            }
        }

        /// <summary>
        /// Gets Start button.
        /// </summary>
        public static GamePadThreeInput Start
        {
            get
            {
                return ExtendedGamePadThree.ui;
            }

            internal set
            {
                ExtendedGamePadThree.ui = value;
            }
        }

        /// <summary>
        /// Gets Back button.
        /// </summary>
        public static GamePadThreeInput Back
        {
            get
            {
                return ExtendedGamePadThree.uj;
            }

            internal set
            {
                ExtendedGamePadThree.uj = value;
            }
        }

        /// <summary>
        /// Gets Big button.
        /// </summary>
        public static GamePadThreeInput BigButton
        {
            get
            {
                return ExtendedGamePadThree.uk;
            }

            internal set
            {
                ExtendedGamePadThree.uk = value;
            }
        }

        /// <summary>
        /// Gets DPad button.
        /// </summary>
        public static DPadThree DPad
        {
            get
            {
                return ExtendedGamePadThree.ul;
            }

            internal set
            {
                ExtendedGamePadThree.ul = value;
            }
        }

        /// <summary>
        /// Gets Left shoulder button.
        /// </summary>
        public static GamePadThreeInput LeftShoulder
        {
            get
            {
                return ExtendedGamePadThree.um;
            }

            internal set
            {
                ExtendedGamePadThree.um = value;
            }
        }

        /// <summary>
        /// Gets Right shoulder button.
        /// </summary>
        public static GamePadThreeInput RightShoulder
        {
            get
            {
                return ExtendedGamePadThree.un;
            }

            internal set
            {
                ExtendedGamePadThree.un = value;
            }
        }

        /// <summary>
        /// Gets Left trigger button.
        /// </summary>
        public static LeftTriggerThree LeftTrigger
        {
            get
            {
                return ExtendedGamePadThree.uo;
            }

            internal set
            {
                ExtendedGamePadThree.uo = value;
            }
        }

        /// <summary>
        /// Gets Right trigger button.
        /// </summary>
        public static RightTriggerThree RightTrigger
        {
            get
            {
                return ExtendedGamePadThree.up;
            }

            internal set
            {
                ExtendedGamePadThree.up = value;
            }
        }

        /// <summary>
        /// Gets Left Thumbstick button.
        /// </summary>
        public static LeftThumbstickThree LeftThumbstick
        {
            get
            {
                return ExtendedGamePadThree.uq;
            }

            internal set
            {
                ExtendedGamePadThree.uq = value;
            }
        }

        /// <summary>
        /// Gets Right Thumbstick button.
        /// </summary>
        public static RightThumbstickThree RightThumbstick
        {
            get
            {
                return ExtendedGamePadThree.ur;
            }

            internal set
            {
                ExtendedGamePadThree.ur = value;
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
