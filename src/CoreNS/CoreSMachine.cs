/*
 * Holds a core's current and previous state, forwards each update to the current state, and runs
 * the exit and enter hooks on every switch.
 */
using GameEngine.ContentNS;
namespace GameEngine.CoreNS
{
	public class CoreSMachine
	{
		private CoreS currentState;
		private CoreS previousState;
		private Core owner;
		public CoreS CurrentState { get => currentState; internal set => currentState = value; }
		public CoreS PreviousState { get => previousState; internal set => previousState = value; }
		public Core Owner { get => owner; internal set => owner = value; }
		public CoreSMachine (Core owner)
		{
			Owner = owner;
		}
		/// <summary>
		/// CurrentState must be set before the first call, because Exit is called on it. The state
		/// being left is saved first so RevertToPreviousState can return to it.
		/// </summary>
		public virtual void ChangeState (CoreS newState)
		{
			PreviousState = CurrentState;
			CurrentState.Exit (Owner);
			CurrentState = newState;
			CurrentState.Enter (Owner);
		}
		/// <summary>
		/// Reverting twice swaps back, since ChangeState stores the state being left as the new
		/// previous state.
		/// </summary>
		public virtual void RevertToPreviousState ()
		{
			ChangeState (PreviousState);
		}
		public virtual void Update ()
		{
			CurrentState.Update (Owner);
		}
	}
}
