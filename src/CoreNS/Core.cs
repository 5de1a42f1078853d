/*
 * Base for game-logic modules stored as dictionary entries, each driven by its own state machine.
 * The constructor starts both current and previous state at the shared inactive state. Update
 * hands off to the machine, whose state objects call back into the matching Enter, Update and Exit
 * hooks that subclasses override.
 */
using GameEngine.DictionaryNS;

namespace GameEngine.CoreNS
{
    public abstract class Core : DictionaryObject
    {
        public CoreSMachine StateMachine { get; set; }

        public Core()
        {
            StateMachine = new CoreSMachine(this);
            StateMachine.CurrentState = CoreInactiveS.Instance;
            StateMachine.PreviousState = CoreInactiveS.Instance;
        }

        public virtual void Initialize() { }
        public virtual void LoadContent() { }
        public virtual void Destructor() { }

        public virtual void EnterActiveState() { } 
        public virtual void UpdateActiveState() { }
        public virtual void ExitActiveState() { }

        public virtual void EnterInactiveState() { }
        public virtual void UpdateInactiveState() { }
        public virtual void ExitInactiveState() { }
        
        public virtual void Update()
        {
            StateMachine.Update();
        }
    }
}
