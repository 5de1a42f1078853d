#region Using Directives

using GameEngine.CoreNS;
using GameEngine.InputNS;
using GameEngine.RendererNS;

#endregion // Using Directives

namespace GameEngine.MsgNS
{
    /// <summary>
    /// Message that carries a core instance for the core system to load.
    /// </summary>
    internal class MsgLoadCore : Msg
    {

        #region Properties

        public Core CoreToLoad { get; internal set; }

        #endregion // Properties

        #region Constructor
        /// <summary>
        /// Builds a new message containing the core to be loaded.
        /// </summary>
        /// <param name="core">The core to be sent in the message.</param>
        /// <param name="dipatchTimeInMiliseconds">The dispatch time of the message within the message's system.</param>
        public MsgLoadCore(Core core, int dipatchTimeInMiliseconds)
            :
            base(dipatchTimeInMiliseconds)
        {
            // The core reference is stored as passed, with no null check.
            this.CoreToLoad = core;
        }

        #endregion // Constructor
    }
}
