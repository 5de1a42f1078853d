/*
 * Groups player one's four d-pad directions, each a GamePadOneInput built on the matching XNA
 * Buttons value, so callers can test one direction at a time.
 */
using GameEngine.InputNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    ///<summary>
    ///To test player one d-pad buttons
    ///</summary>
    internal sealed class DPadOne
    {
        public GamePadOneInput DPadDown { get; internal set; }
        public GamePadOneInput DPadLeft { get; internal set; }
        public GamePadOneInput DPadRight { get; internal set; }
        public GamePadOneInput DPadUp { get; internal set; }

        /// <summary>
        /// Each wrapper is built once here; the internal setters limit replacement to this
        /// assembly.
        /// </summary>
        public DPadOne()
        {
            DPadDown = new GamePadOneInput(Buttons.DPadDown);
            DPadLeft = new GamePadOneInput(Buttons.DPadLeft);
            DPadRight = new GamePadOneInput(Buttons.DPadRight);
            DPadUp = new GamePadOneInput(Buttons.DPadUp);
        }
    }
}
