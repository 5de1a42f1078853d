/*
 * Groups player one's left thumbstick inputs: the stick click and its four directions as
 * GamePadOneInput objects built from XNA Buttons values, plus the analog position. Each direction
 * therefore acts like a digital button, while Position gives the raw vector. All members are
 * created once in the constructor, and only internal code can replace them.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using GameEngine.LNS;
using GameEngine.TimeNS;
using GameEngine.InputNS;

namespace GameEngine.InputNS
{
    internal class LeftThumbstickOne
    {
        #region Data members

        private GamePadOneInput leftStick;
        private GamePadOneInput leftThumbstickDown;
        private GamePadOneInput leftThumbstickLeft;
        private GamePadOneInput leftThumbstickRight;
        private GamePadOneInput leftThumbstickUp;

        #endregion


        #region Properties

        public GamePadOneInput LeftStick
        {
            get { return leftStick; }
            internal set { leftStick = value; }
        }
        public Vector2 Position
        {
            get 
            {
                // Read again on every access from InputManager.Instance.GamePadPlayerOne's current
                // state, so it reflects the latest pad update.
                GamePadState state = InputManager.Instance.GamePadPlayerOne.CurrentState;                
                // XNA reports each axis between -1 and 1, with positive Y pointing up.
                return state.ThumbSticks.Left; 
            }
        }

		public GamePadOneInput LeftThumbstickDown
		{
			get { return leftThumbstickDown; }
			
			internal set { leftThumbstickDown = value; }
		}

		public GamePadOneInput LeftThumbstickLeft
		{
			get { return leftThumbstickLeft; }
			
			internal set { leftThumbstickLeft = value; }
		}

		public GamePadOneInput LeftThumbstickRight
		{
			get { return leftThumbstickRight; }
			
			internal set { leftThumbstickRight = value; }
		}

		public GamePadOneInput LeftThumbstickUp
		{
            get { return leftThumbstickUp; }

            internal set { leftThumbstickUp = value; }
		}
        #endregion //_________End Properties
        


        #region Constructor

		//####################################
		#region public LeftThumbstickOne()
		//####################################
        public LeftThumbstickOne() //_begin constructor
		{
            // LeftStick means pressing the stick in, not a direction.
            LeftStick = new GamePadOneInput(Buttons.LeftStick);

            LeftThumbstickDown = new GamePadOneInput(Buttons.LeftThumbstickDown);
            LeftThumbstickLeft = new GamePadOneInput(Buttons.LeftThumbstickLeft);
            LeftThumbstickRight = new GamePadOneInput(Buttons.LeftThumbstickRight);
            LeftThumbstickUp = new GamePadOneInput(Buttons.LeftThumbstickUp);
		}// end constructor
		#endregion //_________End Constructor
        #endregion

    }// end class LeftThumbstickOne
}
