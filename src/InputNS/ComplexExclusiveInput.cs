/*
 * Combines several inputs into one by OR. Each of the six queries returns true as soon as any
 * wrapped input returns true for that same query. It returns false only when none does, which
 * includes an empty list. Because it is itself an Input, composites can nest inside other
 * composites.
 */
#region USING STATEMENTS

using System.Collections.Generic;
using System.Linq;

#endregion

namespace GameEngine.InputNS
{
    public sealed class ComplexExclusiveInput : ComplexInput
    {
        #region CODE

        #region Constructor

        public ComplexExclusiveInput(List<Input> inputList) : base(inputList)
        {

        }

        #endregion

        #region Functions from Input class

        /// <summary>
        /// Stops at the first child that is down. With an empty list the loop never runs and the
        /// result is false.
        /// </summary>
        public override bool IsDown()
        {
            foreach (Input input in InputList)
            {
                if (input.IsDown())
                    return true;
            }
            return false;
        }

        public override bool WasDown()
        {
            foreach (Input input in InputList)
            {
                if (input.WasDown())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// IsUp is also an any-of test, so it is not the negation of IsDown. For a composite of A
        /// and Start with A held and Start free, both IsDown and IsUp return true.
        /// </summary>
        public override bool IsUp()
        {
            foreach (Input input in InputList)
            {
                if (input.IsUp())
                    return true;
            }
            return false;
        }

        public override bool WasUp()
        {
            foreach (Input input in InputList)
            {
                if (input.WasUp())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// IsPressed and IsReleased likewise return true if any single child reports it, whatever
        /// the other children report.
        /// </summary>
        public override bool IsPressed()
        {
            foreach (Input input in InputList)
            {
                if (input.IsPressed())
                    return true;
            }
            return false;
        }

        public override bool IsReleased()
        {
            foreach (Input input in InputList)
            {
                if (input.IsReleased())
                    return true;
            }
            return false;
        }

        #endregion

        #endregion
    }
}
