using GameEngine.CoreNS;
using GameEngine.GameObjectNS;
using GameEngine.MsgNS;
using GameEngine.RendererNS;
using Microsoft.Xna.Framework;
using GameEngine.ContentNS;
using GameEngine.ScreenNS;
using GameEngine.FTYNS;

namespace GameEngine.CoreNS
{
    /// <summary>
    /// Logic module for the round-number step, and the screen does the visible work; it only
    /// unregisters its handlers when destroyed.
    /// </summary>
    public class RoundCore : Core
    {
        #region Fields

        #endregion Fields

        #region Properties

        #endregion Properties

        #region Constructors

        public RoundCore()
            : base()
        {

        }

        #endregion Constructors

        #region Methods

        public override void Initialize()
        {
            // Key used by RoundScreen's messages and delete requests; the two must stay in sync.
            Key = "RoundCore";
        }

        public override void LoadContent()
        {
          
            
        }

        public override void Destructor()
        {
            // Handlers are unregistered so that no message reaches this core after it leaves
            // CoreDictionary.
            UnregisterActionOnMsg();
        }


		public override void Update()
		{
            StateMachine.Update();
		}

        // *** Active ***

        public override void EnterActiveState()
        {
            
        }

        public override void UpdateActiveState()
        {
           
        }

        public override void DrawState()
        {

        }


        public override void Draw()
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

        public override void DrawInactiveState()
        {
        }

        public override void ExitInactiveState()
        {
            
        }

        #endregion Methods

    }
}
