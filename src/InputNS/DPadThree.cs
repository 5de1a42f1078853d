/*
 * Bundles the four D-pad directions as separate GamePadThreeInput objects, one for each XNA
 * Buttons value. They are built in the constructor and can be replaced only from inside the
 * assembly.
 */
using Microsoft.Xna.Framework.Input;

using GameEngine.CoreNS;


namespace GameEngine.InputNS
{
    sealed class DPadThree
    {
        public GamePadThreeInput DPadDown { get; internal set; }
        public GamePadThreeInput DPadLeft { get; internal set; }
        public GamePadThreeInput DPadRight { get; internal set; }
        public GamePadThreeInput DPadUp { get; internal set; }

        public DPadThree()
        {
            DPadDown = new GamePadThreeInput(Buttons.DPadDown);
            DPadLeft = new GamePadThreeInput(Buttons.DPadLeft);
            DPadRight = new GamePadThreeInput(Buttons.DPadRight);
            DPadUp = new GamePadThreeInput(Buttons.DPadUp);  
        }
    }
}
