using GameEngine.TimeNS;
using GameEngine.InputNS;
using GameEngine.ContentNS;
using GameEngine.MsgNS;
using GameEngine.LNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.CoreNS {
    /// <summary>
    /// Logic module for the round-number step, and the screen does the visible work. Every state
    /// hook is empty, so the state machine runs without effect apart from the key set in
    /// Initialize.
    /// </summary>
    public class RoundCore : Core {
        public RoundCore()
            : base() {
        }

        public override void Initialize() {
            // Key used by RoundScreen's messages and delete requests; the two must stay in sync.
            Key = "RoundCore";
        }
        public override void LoadContent() {
        }
        public override void Destructor() {
        }
        public override void EnterActiveState() {
        }
        public override void UpdateActiveState() {
        }
        public override void ExitActiveState() {
        }
        public override void EnterInactiveState() {
        }
        public override void UpdateInactiveState() {
        }
        public override void ExitInactiveState() {
        }

        /// <summary>
        /// Update only advances the state machine, which then calls the Enter, Update and Exit
        /// hooks above.
        /// </summary>
        public override void Update() {
            StateMachine.Update();
        }
    }
}
