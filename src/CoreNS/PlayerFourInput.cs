/*
 * Builds the fourth player's named button bindings as static properties. Each binding is a
 * ComplexExclusiveInput over one or more ExtendedGamePadFour inputs, so a caller checks one object
 * instead of the pad. The private constructor fills every property, and it runs once, when the
 * Instance field is initialized. MenuSelect merges two pad buttons, and AnyInput nests the
 * composites that are already built inside another composite.
 */
#region USING STATEMENTS

using System.Collections.Generic;
using GameEngine.InputNS;
using GameEngine.ScreenNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameEngine.CoreNS;

#endregion

namespace GameEngine.CoreNS
{
    public class PlayerFourInput
    {
        #region CODE

        #region Singleton

        /// <summary>
        /// The only instance. Creating it runs the constructor that assigns the static bindings
        /// below, and within this class no other path sets them.
        /// </summary>
        public static readonly PlayerFourInput Instance = new PlayerFourInput();

        #endregion

        #region Constructor

        private PlayerFourInput()
        {
            #region GamePad & Keyboard

            // Even a single button is wrapped in a one-item list, so every binding has the same
            // ComplexExclusiveInput type and can be nested in another composite, as AnyInput does.
            List<Input> A_tmp = new List<Input>();
            A_tmp.Add(ExtendedGamePadFour.A);

            A = new ComplexExclusiveInput(A_tmp);

            List<Input> B_tmp = new List<Input>();
            B_tmp.Add(ExtendedGamePadFour.B);

            B = new ComplexExclusiveInput(B_tmp);

            List<Input> X_tmp = new List<Input>();
            X_tmp.Add(ExtendedGamePadFour.X);

            X = new ComplexExclusiveInput(X_tmp);

            List<Input> Y_tmp = new List<Input>();
            Y_tmp.Add(ExtendedGamePadFour.Y);

            Y = new ComplexExclusiveInput(Y_tmp);

            List<Input> Up_tmp = new List<Input>();
            Up_tmp.Add(ExtendedGamePadFour.DPad.DPadUp);

            Up = new ComplexExclusiveInput(Up_tmp);

            List<Input> Down_tmp = new List<Input>();
            Down_tmp.Add(ExtendedGamePadFour.DPad.DPadDown);

            Down = new ComplexExclusiveInput(Down_tmp);

            List<Input> Left_tmp = new List<Input>();
            Left_tmp.Add(ExtendedGamePadFour.DPad.DPadLeft);

            Left = new ComplexExclusiveInput(Left_tmp);

            List<Input> Right_tmp = new List<Input>();
            Right_tmp.Add(ExtendedGamePadFour.DPad.DPadRight);

            Right = new ComplexExclusiveInput(Right_tmp);


            List<Input> MenuSelect_tmp = new List<Input>();

            // MenuSelect answers true for a query whenever either A or Start does, so IsPressed is
            // true when either button reports a press.
            MenuSelect_tmp.Add(ExtendedGamePadFour.A);
            MenuSelect_tmp.Add(ExtendedGamePadFour.Start);

            MenuSelect = new ComplexExclusiveInput(MenuSelect_tmp);

            // This list must be filled after A, B, X, Y and MenuSelect are assigned above. Built
            // earlier, it would hold null entries, and the composite's loops would throw when
            // calling them. The D-pad bindings are left out, so AnyInput ignores directions. A is
            // reached both directly and through MenuSelect, which does not change an any-of
            // result.
            List<Input> anyInput_tmp = new List<Input>();

            anyInput_tmp.Add(A);
            anyInput_tmp.Add(B);
            anyInput_tmp.Add(X);
            anyInput_tmp.Add(Y);
            anyInput_tmp.Add(MenuSelect);

            AnyInput = new ComplexExclusiveInput(anyInput_tmp);

            #endregion
        }

        #endregion

        #endregion

        #region MEMBERS

        #region Meta Command Input

        /// <summary>
        /// These are static, yet they are assigned in the instance constructor. The internal
        /// setters also let code in the same assembly rebind a button after construction.
        /// </summary>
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

        #endregion

        #endregion
    }
}
