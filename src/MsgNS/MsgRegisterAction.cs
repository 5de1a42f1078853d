/*
 * Message pairing a message type with a TriggerM.ActionOnMsg callback, and passing its dispatch
 * time in milliseconds to the base Msg.
 */
using System;
using GameEngine.MsgNS;

namespace GameEngine.MsgNS
{
    public class MsgRegisterAction : Msg
    {
        //message
        public Type MsgType { get;  internal set; }
        public TriggerM.ActionOnMsg ActionOnMsg { get;  internal set; }

        public MsgRegisterAction(Type msgType, TriggerM.ActionOnMsg action, int dipatchTimeInMiliseconds)
            : base(dipatchTimeInMiliseconds)
        {
            MsgType = msgType;
            ActionOnMsg = action;
        }
    }
 }
