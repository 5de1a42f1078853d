/*
 * This state of the core manager applies while its core dictionary is not being changed. It
 * updates every stored core each frame and handles add and delete messages. Each dictionary edit
 * is wrapped in a switch to CoreMCoreDictionaryUsedS and a revert, so that state's Enter and Exit
 * run around the edit and the machine then returns here.
 */
using System.Collections.Generic;

using GameEngine.MsgNS;

namespace GameEngine.CoreNS
{
    public class CoreMCoreDictionaryUnusedS : CoreMS
    {
        public static readonly CoreMCoreDictionaryUnusedS Instance = new CoreMCoreDictionaryUnusedS();

        public override void Enter(CoreM coreM) { }

        public override void Update(CoreM coreM)
        {
            foreach (KeyValuePair<string, Core> core in coreM.CoreDictionary)
            {
                core.Value.Update();
            }
        }

        public override void Exit(CoreM coreM) {}

        public override void HandleMsgAddCore(CoreM coreM, Msg msg)
        {
            MsgAddCore msgAddCore = (MsgAddCore)msg;

            coreM.StateMachine.ChangeState(CoreMCoreDictionaryUsedS.Instance);

            // A core whose key is already present is ignored rather than replacing the stored one.
            if (coreM.CoreDictionary.ContainsKey(msgAddCore.CoreToAdd.Key) == false)
            {
                coreM.CoreDictionary.Add(msgAddCore.CoreToAdd.Key, msgAddCore.CoreToAdd);
            }

            coreM.StateMachine.RevertToPreviousState();
        }

        public override void HandleMsgDeleteCore(CoreM coreM, Msg msg)
        {
            string coreKey = ((MsgDeleteCore)msg).CoreKey;

            if (coreM.CoreDictionary.ContainsKey(coreKey) == true)
            {
                DeleteCore(coreM, coreKey);
            }
        }

        private void DeleteCore(CoreM coreM, string coreKey)
        {
            // The core's Destructor runs before its entry is removed, while it can still be
            // reached by key.
            coreM.CoreDictionary[coreKey].Destructor();

            coreM.StateMachine.ChangeState(CoreMCoreDictionaryUsedS.Instance);
            coreM.CoreDictionary.Remove(coreKey);
            coreM.StateMachine.RevertToPreviousState();
         }
    }
}
