/*
 * Input for the left mouse button, read from the current and previous states of
 * InputManager.Instance.ExtendedMouse. IsDown and IsUp check this frame, WasDown and WasUp check
 * the previous one, and IsPressed and IsReleased combine them into one-frame edges. Results change
 * only when the mouse states are updated, so that update must run once per frame.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using GameEngine.LNS;
using GameEngine.TimeNS;
namespace GameEngine.InputNS
{
	//########################################################
	#region ///ExtendedMouseLeftButton
	//########################################################
    internal sealed class ExtendedMouseLeftButton : Input
	{

		//########################################################
		#region public ExtendedMouseLeftButton()
		//########################################################
	public ExtendedMouseLeftButton() //_begin constructor
		{
		}// end constructor
		#endregion


		//########################################################
		#region public override bool IsDown()
		//########################################################
	public override bool IsDown()
        {
            return InputManager.Instance.ExtendedMouse.CurrentState.LeftButton == ButtonState.Pressed;
        }
		#endregion


    //########################################################
	#region public override bool WasDown()
	//########################################################
	public override bool WasDown()
    {
        return InputManager.Instance.ExtendedMouse.PreviousState.LeftButton == ButtonState.Pressed;
    }
	#endregion

    //########################################################
	#region public override bool IsUp()
	//########################################################
	public override bool IsUp()
    {
        return InputManager.Instance.ExtendedMouse.CurrentState.LeftButton == ButtonState.Released;
    }
	#endregion


    //########################################################
	#region public override bool WasUp()
	//########################################################
	public override bool WasUp()
    {
        return InputManager.Instance.ExtendedMouse.PreviousState.LeftButton == ButtonState.Released;
    }
	#endregion

    //########################################################
	#region public override bool IsPressed()
	//########################################################
	public override bool IsPressed()
	{
        // True only on the frame the button goes down. Over the frames released, pressed, pressed,
        // it is true on the second frame alone, so holding the button fires once.
        return (this.WasUp() == true
            && this.IsDown() == true
           );
	}
	#endregion


    //########################################################
	#region public override bool IsReleased()
	//########################################################
	public override bool IsReleased()
	{
		// The opposite edge: true only on the first frame after the button is let go, for example
		// pressed and then released.
		return (this.WasDown() == true
            && this.IsUp()== true
           );
	}
	#endregion
	}// end class ExtendedMouseLeftButton
	#endregion
}// end namespace GameEngine.InputNS
