/*
 * Composite input that reports a state only when every input in its list reports it. Members are
 * checked in order, and the first one that does not report the state makes the method return
 * false. An empty list therefore answers true to every query.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.InputNS
{
    public sealed class ComplexInclusiveInput : ComplexInput
    {
        public ComplexInclusiveInput(List<Input> inputList)
            : base(inputList)
        {
        }

        /// <summary>
        /// Take two buttons where only the first is held: IsDown fails at the second and IsUp fails
        /// at the first, so both return false. A mixed group is neither down nor up.
        /// </summary>
        public override bool IsDown()
        {
            foreach (Input input in InputList)
            {
                if (input.IsDown() == false)
                    return false;
            }

            return true;
        }
        public override bool WasDown()
        {
            foreach (Input input in InputList)
            {
                if (input.WasDown() == false)
                    return false;
            }

            return true;
        }

        public override bool IsUp()
        {
            foreach (Input input in InputList)
            {
                if (input.IsUp() == false)
                    return false;
            }

            return true;
        }
        public override bool WasUp()
        {
            foreach (Input input in InputList)
            {
                if (input.WasUp() == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Every member's IsPressed must be true at the same query, so the group counts as pressed
        /// only when all members report a press together.
        /// </summary>
        public override bool IsPressed()
        {
            foreach (Input input in InputList)
            {
                if (input.IsPressed() == false)
                    return false;
            }

            return true;
        }

        public override bool IsReleased()
        {
            foreach (Input input in InputList)
            {
                if (input.IsReleased() == false)
                    return false;
            }

            return true;
        }
    }
}
