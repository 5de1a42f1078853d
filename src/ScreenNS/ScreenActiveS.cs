namespace GameEngine.ScreenNS
{
    /// <summary>
    /// Stateless singleton that forwards each active-state step to the screen it is given.
    /// </summary>
    internal class ScreenActiveS : ScreenS
    {
        public static readonly ScreenActiveS Instance = new ScreenActiveS();

        private ScreenActiveS() { }

        public override void Enter(Screen screen)
        {
            screen.EnterActiveState();
        }

        public override void Update(Screen screen)
        {
            screen.UpdateActiveState();
        }

        public override void Draw(Screen screen)
        {
            screen.DrawActiveState();
        }

        public override void Exit(Screen screen)
        {
            screen.ExitActiveState();
        }
    }
}
