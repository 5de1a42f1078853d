using GameEngine.CoreNS;
using GameEngine.InputNS;

using Microsoft.Xna.Framework;

namespace GameEngine.ContentNS
{
    internal class ButtonUnselectedS : ButtonS
    {
        public static readonly ButtonUnselectedS Instance = new ButtonUnselectedS();

        private ButtonUnselectedS()
        {

        }

        /// <summary>
        /// Hovering selects the button; a click or menu select while hovering triggers it in the
        /// same frame.
        /// </summary>
        public override void Update(Button button)
        {
            if (button.BoundingRectangle.BoundingRectangle.
                Contains(InputManager.Instance.ExtendedMouse.Position) == true)
            {
                button.ChangeState(ButtonSelectedS.Instance);

                if (InputManager.Instance.ExtendedMouse.LeftButton.IsPressed() == true ||
                    PlayerOneInput.MenuSelect.IsPressed() == true)
                {
                    button.TriggerSelection();
                }
            }
        }
    }
}
