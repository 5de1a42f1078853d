#region Using Directives

using Microsoft.Xna.Framework.Input;

#endregion // Using Directives

namespace GameEngine.InputNS
{
    /// <summary>
    /// Reads the first gamepad's left trigger, both as a button and as a pressure value.
    /// </summary>
    internal sealed class LeftTriggerOne
    {
        #region Properties

        /// <summary>
        /// The button object of the Xbox360 controller
        /// </summary>
        public GamePadOneInput Trigger { get; internal set; }

        public float Position
        {
            get
            {
                // Read live on every access from the current state, so two reads in one frame can
                // only differ if the input manager's state changes. The range is 0 (released) to 1
                // (fully pressed).
                return InputManager.Instance.GamePadPlayerOne.CurrentState.Triggers.Left;
            }
        }

        #endregion // Properties

        #region Constructor

        /// <summary>
        /// Create a new input object of the left trigger of the first Xbox360 controller.
        /// </summary>
        public LeftTriggerOne()
        {
            // The button form only reports pressed or released. Use Position for how far the
            // trigger is pressed.
            this.Trigger = new GamePadOneInput(Microsoft.Xna.Framework.Input.Buttons.LeftTrigger);
        }
        #endregion // Constructor
    }
}
