/*
 * Core-manager state in which add-core and delete-core requests are not applied. Each one is
 * posted back to TriggerM with the resend delay so it is handled again later. Enter, Update and
 * Exit do nothing.
 */
using GameEngine.MsgNS;
using GameEngine.FTYNS;

namespace GameEngine.CoreNS
{
    public class CoreMCoreDictionaryUsedS : CoreMS
    {
        public static readonly CoreMCoreDictionaryUsedS Instance = new CoreMCoreDictionaryUsedS();

        public override void Enter(CoreM coreM)
        {

        }
        public override void Update(CoreM coreM)
        {

        }
        public override void Exit(CoreM coreM)
        {

        }

        public override void HandleMsgAddCore(CoreM coreM, MsgNS.Msg msg)
        {
            var msgAddCore = msg as MsgNS.MsgAddCore;
            // A new message is queued in place of the received one. It carries the same core and
            // ResendDelayInMilliseconds.
            TriggerM.Instance.AddMsg(new MsgNS.MsgAddCore(msgAddCore.CoreToAdd, TriggerM.ResendDelayInMilliseconds));
        }
        public override void HandleMsgDeleteCore(CoreM coreM, MsgNS.Msg msg)
        {
            var msgDeleteCore = msg as MsgNS.MsgDeleteCore;
            TriggerM.Instance.AddMsg(new MsgNS.MsgDeleteCore(msgDeleteCore.CoreKey, TriggerM.ResendDelayInMilliseconds));
        }



    }
}
