/*
 * Core states are stateless objects that forward each phase to the core passed in. The inactive
 * state's private constructor limits it to the one shared Instance, which every core can
 * reference.
 */
namespace GameEngine.CoreNS
{
   public abstract class CoreS
   {
       public abstract void Enter(Core core);
       public abstract void Update(Core core);
       public abstract void Exit(Core core);
   }

   class CoreInactiveS : CoreS
   {
       CoreInactiveS() { }
       public override void Enter(Core core)
       {
           core.EnterInactiveState();
       }
       public override void Update(Core core)
       {
           core.UpdateInactiveState();
       }
       public override void Exit(Core core)
       {
           core.ExitInactiveState();
       }
       public static readonly CoreInactiveS Instance = new CoreInactiveS();
   }
}
