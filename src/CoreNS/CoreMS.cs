/*
 * Defines the contract each CoreM state fulfils: enter, update and exit hooks plus handlers for
 * add-core and delete-core messages.
 */
using GameEngine.MsgNS;

namespace GameEngine.CoreNS
{
    // Core manager states.
    public abstract class CoreMS
    {
        public abstract void Enter(CoreM coreM);
        public abstract void Update(CoreM coreM);
        public abstract void Exit(CoreM coreM);
        public abstract void HandleMsgAddCore(CoreM coreM, Msg msg);
        public abstract void HandleMsgDeleteCore(CoreM coreM, Msg msg);
    }
}
