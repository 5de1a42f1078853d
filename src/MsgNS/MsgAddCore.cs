using GameEngine.CoreNS;

namespace GameEngine.MsgNS
{
    /// <summary>
    /// Message asking the core manager to add a core once the dispatch time given to the base
    /// message is reached.
    /// </summary>
    internal class MsgAddCore : Msg
    {
        public Core CoreToAdd { get; internal set; }

        public MsgAddCore(Core coreToAdd, int dipatchTimeInMiliseconds)
            : base(dipatchTimeInMiliseconds)
        {
            CoreToAdd = coreToAdd;
        }
    }
}
