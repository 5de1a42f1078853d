using System;
using System.Linq;
using GameEngine.CoreNS;
using GameEngine.ContentNS;
using GameEngine.InputNS;
using GameEngine.LNS;
using GameEngine.OurMathNS;
using GameEngine.RendererNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameEngine.FTYNS;


namespace GameEngine.ContentNS
{
    #region classes herited from ButtonS
    /// <summary>
    /// Idle state: it only waits for the cursor to enter the button's rectangle.
    /// </summary>
    internal class ButtonUnselectedS : ButtonS
    {
        private ButtonUnselectedS()
        {
        }

        public override void Update(Button button)
        {
                    // Hovering alone selects; a click is only handled on the next Update, in the
                    // selected state.
                    if (button.BoundingRectangle.Contains(InputManager.Instance.ExtendedMouse.Position))
                    {
                        button.ChangeState(ButtonSelectedS.Instance);
		            }
        }
        public static readonly ButtonUnselectedS Instance = new ButtonUnselectedS();
    }
    #endregion
}
