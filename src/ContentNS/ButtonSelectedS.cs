/*
 * Handles the selected state of a button: on each Update it checks the mouse against the button's
 * rectangle and either triggers the button or hands it back to the unselected state. One static
 * instance is meant to serve every button, so per-button data stays on the Button passed in.
 */
using GameEngine.CoreNS;
using GameEngine.ContentNS;
using GameEngine.InputNS;
using GameEngine.LNS;
using GameEngine.RendererNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameEngine.FTYNS;

namespace GameEngine.ContentNS
{
    #region classes herited from ButtonS
    internal class ButtonSelectedS : ButtonS
    {
        /// <summary>
        /// Private so that Instance is the only object; it has no fields, so sharing it across
        /// buttons carries nothing between them.
        /// </summary>
        private ButtonSelectedS()
        {
        }

        public override void Update(Button button)
        {
            // Leaving the rectangle drops back to the unselected state; pressing while inside
            // triggers the button.
            if (button.BoundingRectangle.Contains(InputManager.Instance.ExtendedMouse.Position))
            {
                if (InputManager.Instance.ExtendedMouse.LeftButton.IsPressed()
                    || InputManager.Instance.ExtendedMouse.LeftButton.IsPressed())
                {
                    button.TriggerSelection();
                }

            }
            else
            {
                // After this, the button's next Update runs the unselected state's logic instead.
                button.ChangeState(ButtonUnselectedS.Instance);
            }
        }
        /// <summary>
        /// Created once at type initialization; state changes pass this object rather than new
        /// ones.
        /// </summary>
        public static readonly ButtonSelectedS Instance = new ButtonSelectedS();
    }
    #endregion
}
