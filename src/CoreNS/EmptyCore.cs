/*
 * Gives Core subclasses empty lifecycle and state hooks, so each subclass overrides only the ones
 * it needs. Initialize sets Key, and Update only advances the inherited StateMachine.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace GameEngine.CoreNS
{
    public abstract class EmptyCore : Core
    {
        public EmptyCore()
            : base()
        {
        }

        public override void Initialize()
        {
            // A subclass that overrides Initialize without calling this base method never gets
            // this Key.
            Key = "EmptyCore";
        }

        public override void LoadContent()
        {
        }

        public override void Destructor()
        {
        }

        #region StateMethods.

        public override void EnterActiveState()
        {
        }

        public override void UpdateActiveState()
        {
        }

        public override void ExitActiveState()
        {
        }

        public override void EnterInactiveState()
        {
        }

        public override void UpdateInactiveState()
        {
        }

        public override void ExitInactiveState()
        {
        }

        #endregion

        public override void Update()
        {
            StateMachine.Update();
        }
    }
}
