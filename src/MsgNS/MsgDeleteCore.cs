/*
 * Message naming a core by key for deletion, with the dispatch time passed on to the base Msg.
 */
namespace GameEngine.MsgNS
{
    internal class MsgDeleteCore : Msg
    {
        public string CoreKey { get; internal set; }

        public MsgDeleteCore(string coreToDelete, int dipatchTimeInMiliseconds)
            : base(dipatchTimeInMiliseconds)
        {
            CoreKey = coreToDelete;
        }
    }
}
