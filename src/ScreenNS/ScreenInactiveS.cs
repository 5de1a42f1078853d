/*
 * A stateless singleton state that forwards each step (enter, update, draw, exit) to the matching
 * inactive-state method of the screen passed in, so one object serves every screen.
 */
using GameEngine.InputNS;


namespace GameEngine.ScreenNS
{
    class ScreenInactiveS : ScreenS
    {
        public static readonly ScreenInactiveS Instance = new ScreenInactiveS();

        /// <summary>
        /// The private constructor keeps Instance the only object.
        /// </summary>
        private ScreenInactiveS() { }

        #region ScreenStateMethods.

        public override void Enter(Screen screen)
        {
            screen.EnterInactiveState();
        }

        public override void Update(Screen screen)
        {
            screen.UpdateInactiveState();
        }

        public override void Draw(Screen screen)
        {
            screen.DrawInactiveState();
        }

        public override void Exit(Screen screen)
        {
            screen.ExitInactiveState();
        }

        #endregion

    }
}
