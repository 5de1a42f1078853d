/*
 * Describes one gamepad, fixed to PlayerIndex.Four, as a set of button, D-pad, trigger and
 * thumbstick inputs. Every one of them is static, but the instance constructor assigns them. So
 * they stay null until an instance exists, and each new instance replaces the objects made by
 * earlier ones. The pad's capabilities are read only at construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using GameEngine.CoreNS;



namespace GameEngine.InputNS
{
    sealed class ExtendedGamePadFour : ExtendedGamePad
    {
        public static GamePadCapabilities GamePadCapabilities { get; internal set; }

        /// <summary>
        /// Face buttons are wrapped one by one, each as a GamePadFourInput for a single XNA Buttons
        /// value.
        /// </summary>
        public static GamePadFourInput A { get; internal set; }
        public static GamePadFourInput B { get; internal set; }
        public static GamePadFourInput X { get; internal set; }
        public static GamePadFourInput Y { get; internal set; }

        public static GamePadFourInput Start { get; internal set; }
        public static GamePadFourInput Back { get; internal set; }
        public static GamePadFourInput BigButton { get; internal set; }

        public static DPadFour DPad { get; internal set; }

        public static GamePadFourInput LeftShoulder { get; internal set; }
        public static GamePadFourInput RightShoulder { get; internal set; }

        public static LeftTriggerFour LeftTrigger { get; internal set; }
        public static RightTriggerFour RightTrigger { get; internal set; }

        public static LeftThumbstickFour LeftThumbstick { get; internal set; }
        public static RightThumbstickFour RightThumbstick { get; internal set; }

        public ExtendedGamePadFour()
            : base(PlayerIndex.Four)
        {
            // GetCapabilities reports the pad as it is at this moment; nothing here reads it
            // again, so a later connect or disconnect does not show up in this property.
            GamePadCapabilities = GamePad.GetCapabilities(PlayerIndex.Four);
            A = new GamePadFourInput(Buttons.A);
            B = new GamePadFourInput(Buttons.B);
            X = new GamePadFourInput(Buttons.X);
            Y = new GamePadFourInput(Buttons.Y);
            Start = new GamePadFourInput(Buttons.Start);
            Back = new GamePadFourInput(Buttons.Back);
            BigButton = new GamePadFourInput(Buttons.BigButton);
            DPad = new DPadFour();
            LeftShoulder = new GamePadFourInput(Buttons.LeftShoulder);
            RightShoulder = new GamePadFourInput(Buttons.RightShoulder);
            LeftTrigger = new LeftTriggerFour();
            RightTrigger = new RightTriggerFour();
            LeftThumbstick = new LeftThumbstickFour();
            RightThumbstick = new RightThumbstickFour();
        }
    }
}
