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
        private static GamePadCapabilities to;

        /// <summary>
        /// A button.
        /// </summary>
        private static GamePadTwoInput tp;

        /// <summary>
        /// B button.
        /// </summary>
        private static GamePadTwoInput tq;

        /// <summary>
        /// X button.
        /// </summary>
        private static GamePadTwoInput tr;

        /// <summary>
        /// Y button.
        /// </summary>
        private static GamePadTwoInput ts;

        /// <summary>
        /// Start button.
        /// </summary>
        private static GamePadTwoInput tt;

        /// <summary>
        /// Back button.
        /// </summary>
        private static GamePadTwoInput tu;
        
        /// <summary>
        /// Big button.
        /// </summary>
        private static GamePadTwoInput tv;

        /// <summary>
        /// DPad button.
        /// </summary>
        private static DPadTwo tw;

        /// <summary>
        /// Left shoulder button.
        /// </summary>
        private static GamePadTwoInput tx;

        /// <summary>
        /// Right shoulder button.
        /// </summary>
        private static GamePadTwoInput ty;

        /// <summary>
        /// Left trigger button.
        /// </summary>
        private static LeftTriggerTwo tz;

        /// <summary>
        /// Right trigger button.
        /// </summary>
        private static RightTriggerTwo ua;
        
        /// <summary>
        /// Left Thumbstick button.
        /// </summary>
        private static LeftThumbstickTwo ub;

        /// <summary>
        /// Right Thumbstick button.
        /// </summary>
        private static RightThumbstickTwo uc;
        
        /// <summary>
        /// Gets or sets the game pad capabilities.
        /// </summary>
        public static GamePadCapabilities GamePadCapabilities
        {
            get
            {
                return ExtendedGamePadTwo.to;
            }

            // Setters are internal so outside code can read the inputs but not replace them.
            internal set
            {
                ExtendedGamePadTwo.to = value;
            }
        }

        /// <summary>
        /// Gets or sets A button.
        /// </summary>
        public static GamePadTwoInput A
        {
            get
            {
                return ExtendedGamePadTwo.tp;
            }

            internal set
            {
                ExtendedGamePadTwo.tp = value;
            }
        }

        /// <summary>
        /// Gets or sets B button.
        /// </summary>
        public static GamePadTwoInput B
        {
            get
            {
                return ExtendedGamePadTwo.tq;
            }

            internal set
            {
                ExtendedGamePadTwo.tq = value;
            }
        }

        /// <summary>
        /// Gets X button.
        /// </summary>
        public static GamePadTwoInput X
        {
            get
            {
                return ExtendedGamePadTwo.tr;
            }

            internal set
            {
                ExtendedGamePadTwo.tr = value;
            }
        }

        /// <summary>
        /// Gets Y button.
        /// </summary>
        public static GamePadTwoInput Y
        {
            get
            {
                return ExtendedGamePadTwo.ts;
            }

            internal set
            {
                ExtendedGamePadTwo.ts = value;
            }
        }

        /// <summary>
        /// Gets Start button.
        /// </summary>
        public static GamePadTwoInput Start
        {
            get
            {
                return ExtendedGamePadTwo.tt;
            }

            internal set
            {
                ExtendedGamePadTwo.tt = value;
            }
        }

        /// <summary>
        /// Gets Back button.
        /// </summary>
        public static GamePadTwoInput Back
        {
            get
            {
                return ExtendedGamePadTwo.tu;
            }

            internal set
            {
                ExtendedGamePadTwo.tu = value;
            }
        }

        /// <summary>
        /// Gets Big button.
        /// </summary>
        public static GamePadTwoInput BigButton
        {
            get
            {
                return ExtendedGamePadTwo.tv;
            }

            internal set
            {
                ExtendedGamePadTwo.tv = value;
            }
        }

        /// <summary>
        /// Gets DPad button.
        /// </summary>
        public static DPadTwo DPad
        {
            get
            {
                return ExtendedGamePadTwo.tw;
            }

            internal set
            {
                ExtendedGamePadTwo.tw = value;
            }
        }

        /// <summary>
        /// Gets Left shoulder button.
        /// </summary>
        public static GamePadTwoInput LeftShoulder
        {
            get
            {
                return ExtendedGamePadTwo.tx;
            }

            internal set
            {
                ExtendedGamePadTwo.tx = value;
            }
        }

        /// <summary>
        /// Gets Right shoulder button.
        /// </summary>
        public static GamePadTwoInput RightShoulder
        {
            get
            {
                return ExtendedGamePadTwo.ty;
            }

            internal set
            {
                ExtendedGamePadTwo.ty = value;
            }
        }

        /// <summary>
        /// Gets Left trigger button.
        /// </summary>
        public static LeftTriggerTwo LeftTrigger
        {
            get
            {
                return ExtendedGamePadTwo.tz;
            }

            internal set
            {
                ExtendedGamePadTwo.tz = value;
            }
        }

        /// <summary>
        /// Gets Right trigger button.
        /// </summary>
        public static RightTriggerTwo RightTrigger
        {
            get
            {
                return ExtendedGamePadTwo.ua;
            }

            internal set
            {
                ExtendedGamePadTwo.ua = value;
            }
        }

        /// <summary>
        /// Gets Left Thumbstick button.
        /// </summary>
        public static LeftThumbstickTwo LeftThumbstick
        {
            get
            {
                return ExtendedGamePadTwo.ub;
            }

            internal set
            {
                ExtendedGamePadTwo.ub = value;
            }
        }

        /// <summary>
        /// Gets Right Thumbstick button.
        /// </summary>
        public static RightThumbstickTwo RightThumbstick
        {
            get
            {
                return ExtendedGamePadTwo.uc;
            }

            internal set
            {
                ExtendedGamePadTwo.uc = value;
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
