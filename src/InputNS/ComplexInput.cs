/*
 * Abstract base for inputs built from a list of other inputs. It stores the list, and redeclaring
 * the six state queries as abstract forces each concrete subclass to supply them.
 */
#region USING STATEMENTS

using System.Collections.Generic;
using System.Linq;

#endregion

namespace GameEngine.InputNS
{
    public abstract class ComplexInput : Input
    {
        #region CODE

        #region Constructor

        protected ComplexInput(List<Input> inputList)
        {
            // Keeps the caller's list reference, not a copy, so later adds or removes on that list
            // change what the composite checks.
            InputList = inputList;
        }

        #endregion

        #region Functions from Input class

        public abstract override bool IsDown();
        public abstract override bool WasDown();
        public abstract override bool IsUp();
        public abstract override bool WasUp();
        public abstract override bool IsPressed();
        public abstract override bool IsReleased();

        #endregion

        #endregion

        #region MEMBERS

        protected List<Input> InputList { get; set; }

        #endregion
    }
}
