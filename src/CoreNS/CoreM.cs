/*
 * Keeps the game's cores in a registry keyed by string and applies core messages from TriggerM to
 * them. Creating Instance registers handlers for add, delete and state-change messages, then
 * queues the intro core to be added. Add and delete messages go to StateMachine, which starts in
 * CoreMCoreDictionaryUnusedS. State changes go straight to the named core. A state change for a
 * key not yet in CoreDictionary is requeued with a delay, so it can wait for a pending add, until
 * its handling count passes the limit.
 */
using System.Collections.Generic;
using GameEngine.MsgNS;
using Microsoft.Xna.Framework;
using GameEngine.FTYNS;
using GameEngine.CoreNS;
using GameEngine.TimeNS;

namespace GameEngine.CoreNS
{
    public sealed class CoreM
    {
        #region Events

        #endregion Events

        #region Delegates

        #endregion Delegates

        #region Fields

        public static readonly CoreM Instance = new CoreM();

        #endregion Fields

        #region Properties

        private int MsgHandlingCountLimit { get; set; }
        public CoreMSMachine StateMachine { get; set; }
        public Dictionary<string, Core> CoreDictionary { get; internal set; }

        #endregion Properties

        #region Constructors

        private CoreM()
        {
            // Number of times a state-change message may be requeued while its core is missing.
            MsgHandlingCountLimit = 50;
            StateMachine = new CoreMSMachine(this);
            StateMachine.CurrentState = CoreMCoreDictionaryUnusedS.Instance;
            CoreDictionary = new Dictionary<string, Core>();

            TriggerM.Instance.RegisterActionOnMsg(typeof(MsgDeleteCore), HandleMsgDeleteCore);
            TriggerM.Instance.RegisterActionOnMsg(typeof(MsgAddCore), HandleMsgAddCore);
            TriggerM.Instance.RegisterActionOnMsg(typeof(MsgChangeCoreS), HandleMsgChangeCoreState);

            // The intro core is queued rather than added directly, so it reaches the state machine
            // through HandleMsgAddCore like any other core.
            TriggerM.Instance.AddMsg(new MsgAddCore(CoreFTY.Instance.IntroCore(), 0));
        }

        #endregion Constructors

        #region Methods

        public Core GetCore(string coreKey)
        {
            // This uses the Dictionary indexer, so an unknown key throws KeyNotFoundException
            // rather than returning null.
            return CoreDictionary[coreKey];
        }

        public void Update()
        {
            StateMachine.Update();
        }

        private void HandleMsgAddCore(Msg msg)
        {
            StateMachine.HandleMsgAddCore(msg);
        }

        private void HandleMsgDeleteCore(Msg msg)
        {
            StateMachine.HandleMsgDeleteCore(msg);
        }

        private void HandleMsgChangeCoreState(Msg msg)
        {
            MsgChangeCoreS msgChangeCoreS = (MsgChangeCoreS)msg;
            if (CoreDictionary.ContainsKey(msgChangeCoreS.CoreKey) == true)
            {
                CoreDictionary[msgChangeCoreS.CoreKey].StateMachine.ChangeState(msgChangeCoreS.CoreS);
            }
            else
            {
                // With a limit of 50, a message whose HandlingCount is 50 is requeued as 51. At 51
                // the check is true and the message is dropped with no effect.
                if (IsHandlingCountLimitExceeded(msg) == false)
                {
                    ResendMsg(msg);
                }
            }
        }

        private bool IsHandlingCountLimitExceeded(Msg msg)
        {
            return (msg.HandlingCount > MsgHandlingCountLimit);
        }

        private void ResendMsg(Msg msg)
        {
            msg.DipatchTimeInMiliseconds = (int)Time.Instance.TotalElapsedTime.TotalMilliseconds + TriggerM.ResendDelayInMilliseconds;
            msg.HandlingCount += 1;
            TriggerM.Instance.AddMsg(msg);
        }

        #endregion Methods
    }
}
