/*
 * Unselected state of a Button, shared as one instance. Each Button.Update hands the button to
 * this state. While the mouse is outside the bounding rectangle, nothing happens. Once the pointer
 * is inside, the button switches to the selected state. If the left mouse button or player one's
 * menu-select was pressed on that same frame, the button's Trigger event fires.
 */
using System;
using System.Linq;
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
    internal class ButtonUnselectedS : ButtonS
    {
        private ButtonUnselectedS()
        {
        }

        public override void Update(Button button)
        {
                    if (button.BoundingRectangle.Contains(InputManager.Instance.ExtendedMouse.Position))
                    {
                        button.ChangeState(ButtonSelectedS.Instance);

                        if (InputManager.Instance.ExtendedMouse.LeftButton.IsPressed() == true ||
                            PlayerOneInput.MenuSelect.IsPressed() == true)
                        {
                            button.TriggerSelection();
                        }
		            }
        }
        /// <summary>
        /// The only instance, since the constructor is private; Button.IsSelected compares states
        /// by reference.
        /// </summary>
        public static readonly ButtonUnselectedS Instance = new ButtonUnselectedS();
    }
    #endregion
}
