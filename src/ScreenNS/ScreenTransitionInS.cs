/*
 * The transition-in state for a screen forwards each lifecycle call (enter, update, draw, exit) to
 * the matching transition-in method on that screen. It keeps no fields, so one shared instance
 * serves every screen.
 */
using GameEngine.CoreNS;

namespace GameEngine.ScreenNS
{
    internal class ScreenTransitionInS : ScreenS
    {
        public static readonly ScreenTransitionInS Instance = new ScreenTransitionInS();

        private ScreenTransitionInS() {}
        
        public override void Enter(Screen screen)
        {
            screen.EnterTransitionInState();
        }

        public override void Update(Screen screen)
        {
            screen.UpdateTransitionInState();
        }

        public override void Draw(Screen screen)
        {
            screen.DrawTransitionInState();
        }

        public override void Exit(Screen screen)
        {
            screen.ExitTransitionInState();
        }
    }
}
