/*
 * Keeps the current and previous GamePadState of one controller so subclasses can compare two
 * frames and detect presses and releases. Update must run once per frame: it moves the current
 * state into the previous slot, then polls the pad again with independent-axis dead zones.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using GameEngine.LNS;
using GameEngine.TimeNS;
using GameEngine.InputNS;

namespace GameEngine.InputNS
{
    internal abstract class ExtendedGamePad
    {
        #region Data members

        private GamePadState currentState;
        private GamePadState previousState;
        private PlayerIndex playerIndex;

        #endregion

        #region Properties
        public GamePadState CurrentState
        {
            get { return currentState; }
            internal set { currentState = value; }
        }
        public GamePadState PreviousState
        {
            get { return previousState; }
            internal set { previousState = value; }
        }
        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
            internal set { playerIndex = value; }
        }
        #endregion

        #region Constructor

        public ExtendedGamePad(PlayerIndex playerIndex) //_begin constructor
        {
            this.PlayerIndex = playerIndex;
            // Both slots hold a real reading, so a button already held at creation is not seen as
            // a new press on the first frame.
            PreviousState = GamePad.GetState(this.PlayerIndex);
            CurrentState = GamePad.GetState(this.PlayerIndex);
        }// end constructor
        #endregion //_________End Constructor

        public void Update()
        {
            this.PreviousState = this.CurrentState;
            this.CurrentState = GamePad.GetState(PlayerIndex, GamePadDeadZone.IndependentAxes);
        }
    }// end class ExtendedGamePad
}
