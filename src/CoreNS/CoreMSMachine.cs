/*
 * Holds the core manager's current and previous state and forwards update and message calls to the
 * current one. ChangeState calls Exit on the old state and Enter on the new one, so CurrentState
 * must be set before the first change.
 */
using GameEngine.MsgNS;

namespace GameEngine.CoreNS
{
    public class CoreMSMachine
    {
        public CoreMS CurrentState { get; internal set; }
        public CoreMS PreviousState { get; internal set; }

        public CoreM OwnerCoreM { get; internal set; }

        public CoreMSMachine(CoreM ownerCoreM)
        {
            OwnerCoreM = ownerCoreM;
        }

        public virtual void ChangeState(CoreMS newState)
        {
            PreviousState = CurrentState;

            CurrentState.Exit(OwnerCoreM);
            CurrentState = newState;
            CurrentState.Enter(OwnerCoreM);
        }

        public virtual void RevertToPreviousState()
        {
            // ChangeState overwrites PreviousState, so reverting twice toggles between the same
            // two states.
            ChangeState(PreviousState);
        }

        public virtual void Update()
        {
            CurrentState.Update(OwnerCoreM);
        }

        public virtual void HandleMsgAddCore(Msg msg)
        {
            CurrentState.HandleMsgAddCore(OwnerCoreM, msg);
        }

        public virtual void HandleMsgDeleteCore(Msg msg)
        {
            CurrentState.HandleMsgDeleteCore(OwnerCoreM, msg);
        }
    }
} 
