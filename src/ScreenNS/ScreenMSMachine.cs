/*
 * Holds the screen manager's current state and passes update, draw and message handling to it,
 * together with the owner.
 */
namespace GameEngine.ScreenNS {
    public class ScreenMSMachine {
        ScreenMS currentState;
        ScreenMS previousState;
        ScreenM ownerScreenM;

        public ScreenMS CurrentState {
            get => currentState;
            internal set => currentState = value;
        }

        public ScreenMS PreviousState {
            get => previousState;
            internal set => previousState = value;
        }

        public ScreenM OwnerScreenM {
            get => ownerScreenM;
            internal set => ownerScreenM = value;
        }

        /// <summary>
        /// CurrentState starts null and must be set before any update, draw, message or ChangeState
        /// call.
        /// </summary>
        public ScreenMSMachine (ScreenM ownerScreenM) {
            OwnerScreenM = ownerScreenM;
        }


        /// <summary>
        /// The old state is recorded, exits, and then the new one enters, in that order. Changing
        /// to the same state still runs its Exit and Enter.
        /// </summary>
        public virtual void ChangeState (ScreenMS newState) {
            PreviousState = CurrentState;
            CurrentState.Exit (OwnerScreenM);
            CurrentState = newState;
            CurrentState.Enter (OwnerScreenM);
        }

        /// <summary>
        /// Because ChangeState records the state being left, reverting twice returns to the state
        /// where it began.
        /// </summary>
        public virtual void RevertToPreviousState () {
            ChangeState (PreviousState);
        }


        public virtual void Update () {
            CurrentState.Update (OwnerScreenM);
        }

        public virtual void Draw() {
            CurrentState.Draw (OwnerScreenM);
        }

        public virtual void HandleMsgAddScreen (MsgNS.Msg msg) {
            CurrentState.HandleMsgAddScreen (OwnerScreenM, msg);
        }

        public virtual void HandleMsgDeleteScreen (MsgNS.Msg msg) {
            CurrentState.HandleMsgDeleteScreen (OwnerScreenM, msg);
        }
    }
}
