/*
 * Builds player one's named controls once, combining keyboard keys and gamepad one buttons into
 * ComplexExclusiveInput groups that other code polls through the static properties. MenuButton,
 * for example, polls Up, Down, Left, Right and MenuSelect. The private constructor assigns the
 * properties when the Instance field is initialized. The setters are internal, so code in the same
 * assembly can rebind them afterwards.
 */
using System.Collections.Generic;

using GameEngine.InputNS;

namespace GameEngine.CoreNS
{
    public class PlayerOneInput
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

        public static KeyboardInput FullCheat { get; internal set; }

        public static KeyboardInput EmptyCheat { get; internal set; }

        /// <summary>
        /// Exit and the two cheat inputs are single keyboard keys rather than groups: Escape, E and
        /// F.
        /// </summary>
        public static KeyboardInput Exit { get; internal set; }

        public static readonly PlayerOneInput Instance = new PlayerOneInput();

        private PlayerOneInput()
        {
            Exit = ExtendedKeyboard.Escape;

            EmptyCheat = ExtendedKeyboard.E;
            FullCheat = ExtendedKeyboard.F;

            // Select can come from Enter, Space, the pad's A button or its Start button. Pad A is
            // also listed in the A group below.
            List<Input> menuSelectInputList = new List<Input>();
            menuSelectInputList.Add(ExtendedKeyboard.Enter);
            menuSelectInputList.Add(ExtendedKeyboard.Space);
            menuSelectInputList.Add(ExtendedGamePadOne.A);
            menuSelectInputList.Add(ExtendedGamePadOne.Start);
            MenuSelect = new ComplexExclusiveInput(menuSelectInputList);

            // Each direction accepts a WASD key, the matching arrow key and the matching d-pad
            // direction.
            List<Input> upInputList = new List<Input>();
            upInputList.Add(ExtendedKeyboard.W);
            upInputList.Add(ExtendedKeyboard.Up);
            upInputList.Add(ExtendedGamePadOne.DPad.DPadUp);
            Up = new ComplexExclusiveInput(upInputList);

            List<Input> downInputList = new List<Input>();
            downInputList.Add(ExtendedKeyboard.S);
            downInputList.Add(ExtendedKeyboard.Down);
            downInputList.Add(ExtendedGamePadOne.DPad.DPadDown);
            Down = new ComplexExclusiveInput(downInputList);

            List<Input> leftInputList = new List<Input>();
            leftInputList.Add(ExtendedKeyboard.A);
            leftInputList.Add(ExtendedKeyboard.Left);
            leftInputList.Add(ExtendedGamePadOne.DPad.DPadLeft);
            Left = new ComplexExclusiveInput(leftInputList);

            List<Input> rightInputList = new List<Input>();
            rightInputList.Add(ExtendedKeyboard.D);
            rightInputList.Add(ExtendedKeyboard.Right);
            rightInputList.Add(ExtendedGamePadOne.DPad.DPadRight);
            Right = new ComplexExclusiveInput(rightInputList);

            // The keyboard A key is also listed under Left above, so it belongs to both groups.
            List<Input> aInputList = new List<Input>();
            aInputList.Add(ExtendedKeyboard.A);
            aInputList.Add(ExtendedGamePadOne.A);
            A = new ComplexExclusiveInput(aInputList);

            List<Input> bInputList = new List<Input>();
            bInputList.Add(ExtendedKeyboard.B);
            bInputList.Add(ExtendedGamePadOne.B);
            B = new ComplexExclusiveInput(bInputList);

            List<Input> xInputList = new List<Input>();
            xInputList.Add(ExtendedKeyboard.X);
            xInputList.Add(ExtendedGamePadOne.X);
            X = new ComplexExclusiveInput(xInputList);

            List<Input> yInputList = new List<Input>();
            yInputList.Add(ExtendedKeyboard.Y);
            yInputList.Add(ExtendedGamePadOne.Y);
            Y = new ComplexExclusiveInput(yInputList);

            // AnyInput nests the finished A, B, X, Y and MenuSelect groups, so it must be built
            // last; built earlier, it would hold null entries. The directions are not part of it.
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
