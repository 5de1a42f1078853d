#region Using Directives

using System;
using GameEngine.CoreNS;
using GameEngine.InputNS;
using GameEngine.RendererNS;


#endregion // Using Directives

namespace GameEngine.MsgNS
{
    /// <summary>
    /// Use this object to unregister game components from 
    /// receiving messages of type given as parameter of the constructor.
    /// </summary>
    public class MsgUnregisterAction : Msg
    {
        #region Properties

        /// <summary>
        /// The message type the sender stops receiving. Its setter is internal, so only this
        /// assembly can change it.
        /// </summary>
        public Type MsgType { get; internal set; }

        #endregion // Properties

        #region Constructor

        /// <summary>
        /// Builds a new message containing a type of messages which the sender
        /// wants to unregister from.
        /// </summary>
        /// <param name="msgType">The type of messages the sender wants to unregister from.</param>
        /// <param name="dipatchTimeInMiliseconds">The dispatch time of the message within the message's system.</param>
        public MsgUnregisterAction(Type msgType, int dipatchTimeInMiliseconds)
            :
            base(dipatchTimeInMiliseconds)
        {
            // The type is stored exactly as given. A null value is not checked here.
            this.MsgType = msgType;
        }

        #endregion // Constructor
    }
}
