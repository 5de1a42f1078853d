/*
 * State machine for one Screen. It holds the current and previous ScreenS and passes Update and
 * Draw to the current one along with the owner screen. ChangeState swaps states through Exit and
 * Enter hooks. The current state must be set before the first change or Update, since both call
 * it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameEngine.LNS;
using GameEngine.RendererNS;
using GameEngine.TimeNS;
using GameEngine.FTYNS;

namespace GameEngine.ScreenNS
{
    public class ScreenSMachine
    {
        #region Data members

		private ScreenS currentState;
		private ScreenS previousState;
		private Screen ownerScreen;

		#endregion


        #region Properties

		public ScreenS CurrentState
		{
			get { return currentState; }
			
			internal set { currentState = value; }
		}

		public ScreenS PreviousState
		{
			get { return previousState; }
			
			internal set { previousState = value; }
		}

		public Screen OwnerScreen
		{
			get { return ownerScreen; }

			internal set { ownerScreen = value; }
		}

        #endregion


        #region constructor

		//####################################
		#region public ScreenSMachine()
		//####################################
		public ScreenSMachine(Screen ownerScreen) //_begin constructor
		{
			this.OwnerScreen = ownerScreen;	
		}// end constructor
		#endregion //_________End Constructor

        #endregion


        //####################################
		#region public virtual void ChangeState(ScreenS newState)
		//####################################
		public virtual void ChangeState(ScreenS newState)
        {
            // Order matters: the previous state is saved before it is overwritten, and the old
            // state's Exit runs before the new state's Enter, so the old state finishes before the
            // new one starts.
            previousState = currentState; 
            currentState.Exit(OwnerScreen); 
			currentState = newState;
            currentState.Enter(OwnerScreen); 
		}//end Method 
		#endregion 


        //####################################
		#region public virtual void RevertToPreviousState()
		//####################################
		public virtual void RevertToPreviousState()
		{
            // Going back is an ordinary change, so the two states swap. After A to B, reverting
            // leaves A as current and B as previous, and a second revert returns to B.
            ChangeState(previousState); 
		}//end Method 
		#endregion 


		//####################################
		#region public virtual void Update()
		//####################################
		public virtual void Update()
		{
            // Every frame's update work is done by whichever state is current.
            CurrentState.Update(OwnerScreen);
		}//end Method 
		#endregion //_________End Update()


		//####################################
		#region public virtual void Draw()
		//####################################
		public virtual void Draw()
		{
            CurrentState.Draw(OwnerScreen);
		}//end Method 
		#endregion //_________End Draw()

    }// end class ScreenSMachine     
} // end namespace GameEngine.ScreenNS
