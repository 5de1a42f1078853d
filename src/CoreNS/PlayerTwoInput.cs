/*
 * Builds player two's named controls from gamepad two alone, with no keyboard keys. Each control
 * is wrapped in a ComplexExclusiveInput, so code polls them the same way as player one's. The
 * private constructor assigns the properties when Instance is initialized, and the internal
 * setters allow rebinding within the assembly. Unlike player one, there are no exit or cheat
 * inputs.
 */
using System.Collections.Generic;

using GameEngine.InputNS;

namespace GameEngine.CoreNS
{
    public class PlayerTwoInput
    {
        public static ComplexExclusiveInput A { get; internal set; }

        public static ComplexExclusiveInput B { get; internal set; }

        public static ComplexExclusiveInput X { get; internal set; }

        public static ComplexExclusiveInput Y { get; internal set; }

        public static ComplexExclusiveInput Up { get; internal set; }

        public static ComplexExclusiveInput Down { get; internal set; }

        public static ComplexExclusiveInput Left { get; internal set; }

        public static ComplexExclusiveInput Right { get; internal set; }

        public static ComplexExclusiveInput MenuSelect { get; internal set; }

        public static ComplexExclusiveInput AnyInput { get; internal set; }

        public static readonly PlayerTwoInput Instance = new PlayerTwoInput();

        private PlayerTwoInput()
        {
            // The face buttons map one to one onto gamepad two's A, B, X and Y.
            List<Input> aInputList = new List<Input>();
            aInputList.Add(ExtendedGamePadTwo.A);
            A = new ComplexExclusiveInput(aInputList);

            List<Input> bInputList = new List<Input>();
            bInputList.Add(ExtendedGamePadTwo.B);
            B = new ComplexExclusiveInput(bInputList);

            List<Input> xInputList = new List<Input>();
            xInputList.Add(ExtendedGamePadTwo.X);
            X = new ComplexExclusiveInput(xInputList);

            List<Input> yInputList = new List<Input>();
            yInputList.Add(ExtendedGamePadTwo.Y);
            Y = new ComplexExclusiveInput(yInputList);

            // Directions come only from the d-pad.
            List<Input> upInputList = new List<Input>();
            upInputList.Add(ExtendedGamePadTwo.DPad.DPadUp);
            Up = new ComplexExclusiveInput(upInputList);

            List<Input> downInputList = new List<Input>();
            downInputList.Add(ExtendedGamePadTwo.DPad.DPadDown);
            Down = new ComplexExclusiveInput(downInputList);

            List<Input> leftInputList = new List<Input>();
            leftInputList.Add(ExtendedGamePadTwo.DPad.DPadLeft);
            Left = new ComplexExclusiveInput(leftInputList);

            List<Input> rightInputList = new List<Input>();
            rightInputList.Add(ExtendedGamePadTwo.DPad.DPadRight);
            Right = new ComplexExclusiveInput(rightInputList);

            // Pad two's A button is listed in both the A group and MenuSelect, next to Start here.
            List<Input> menuSelectInputList = new List<Input>();
            menuSelectInputList.Add(ExtendedGamePadTwo.A);
            menuSelectInputList.Add(ExtendedGamePadTwo.Start);
            MenuSelect = new ComplexExclusiveInput(menuSelectInputList);

            // This is built last because it nests the five groups created above; moved earlier, it
            // would contain nulls.
            List<Input> anyInputList = new List<Input>();
            anyInputList.Add(A);
            anyInputList.Add(B);
            anyInputList.Add(X);
            anyInputList.Add(Y);
            anyInputList.Add(MenuSelect);
            AnyInput = new ComplexExclusiveInput(anyInputList);
        }
    }
}
