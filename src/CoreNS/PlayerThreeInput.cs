/*
 * Input set for the third gamepad, exposed as static properties. The private constructor fills
 * these properties when the single Instance is created during the class's static initialization.
 * Each face button and D-pad direction is wrapped alone in a ComplexExclusiveInput, and MenuSelect
 * groups A with Start. AnyInput groups the already built A, B, X, Y and MenuSelect composites, so
 * composites nest inside composites. Callers read the properties directly, and Instance itself
 * carries no other state.
 */
using System.Collections.Generic;
using GameEngine.InputNS;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.CoreNS
{
    public class PlayerThreeInput
    {

        private PlayerThreeInput()
        {
            // A fresh list is created for every composite, so no two composites are handed the
            // same list object.
            var input = new List<Input>();

            input.Add(ExtendedGamePadThree.A);
            A = new ComplexExclusiveInput(input);

            input = new List<Input>();
            input.Add(ExtendedGamePadThree.B);
            B = new ComplexExclusiveInput(input);

            input = new List<Input>();
            input.Add(ExtendedGamePadThree.X);
            X = new ComplexExclusiveInput(input);

            input = new List<Input>();
            input.Add(ExtendedGamePadThree.Y);
            Y = new ComplexExclusiveInput(input);

            input = new List<Input>();
            input.Add(ExtendedGamePadThree.DPad.DPadUp);
            Up = new ComplexExclusiveInput(input);

            input = new List<Input>();
            input.Add(ExtendedGamePadThree.DPad.DPadDown);
            Down = new ComplexExclusiveInput(input);

            input = new List<Input>();
            input.Add(ExtendedGamePadThree.DPad.DPadLeft);
            Left = new ComplexExclusiveInput(input);

            input = new List<Input>();
            input.Add(ExtendedGamePadThree.DPad.DPadRight);
            Right = new ComplexExclusiveInput(input);

            input = new List<Input>();
            // A appears both here and on its own, so inside AnyInput it is reached twice: directly
            // and through MenuSelect.
            input.Add(ExtendedGamePadThree.A);
            input.Add(ExtendedGamePadThree.Start);
            MenuSelect = new ComplexExclusiveInput(input);


            // These entries must come after the assignments above, because they add the finished
            // composites. The D-pad composites are not part of AnyInput.
            input = new List<Input>();
            input.Add(A);
            input.Add(B);
            input.Add(X);
            input.Add(Y);
            input.Add(MenuSelect);
            AnyInput = new ComplexExclusiveInput(input);
        }

        public static readonly PlayerThreeInput Instance = new PlayerThreeInput();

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

    }
}
