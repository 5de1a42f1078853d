/*
 * Groups the four directional-pad buttons of the second gamepad as GamePadTwoInput objects, one
 * per direction, each built from its XNA Buttons value in the constructor so callers can query
 * them by direction.
 */
namespace GameEngine.InputNS
{
    using Microsoft.Xna.Framework.Input;

    internal sealed class DPadTwo
    {
        public GamePadTwoInput DPadDown { get; internal set; }
        public GamePadTwoInput DPadLeft { get; internal set; }
        public GamePadTwoInput DPadRight { get; internal set; }
        public GamePadTwoInput DPadUp { get; internal set; }

        public DPadTwo()
        {
            this.DPadDown = new GamePadTwoInput(Buttons.DPadDown);
            this.DPadLeft = new GamePadTwoInput(Buttons.DPadLeft);
            this.DPadRight = new GamePadTwoInput(Buttons.DPadRight);
            this.DPadUp = new GamePadTwoInput(Buttons.DPadUp);
        }
    }
}
