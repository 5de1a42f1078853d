/*
 * Singleton message bus mapping each message type to a list of actions. AddMsg drops messages
 * whose type has no action, runs actions at once for a dispatch time of zero, and otherwise queues
 * the message. Update first moves queued messages into Msgs, then applies pending action removals,
 * then fires every due message and re-queues the rest for a later Update. Registering and
 * unregistering are themselves messages, handled by two actions set up in the constructor.
 */
using System.Collections.Generic;
using GameEngine.DictionaryNS;
using GameEngine.TimeNS;
namespace GameEngine.MsgNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	public sealed class TriggerM
	{
		public delegate void ActionOnMsg(Msg msg);

		#region Attributes
		/// <summary>
		/// Staging queue: messages added here wait until the next Update, so re-queuing inside
		/// ProcessMsgs cannot grow the queue being drained.
		/// </summary>
		Queue<Msg> MsgsToAdd
		{
			get;
			set;
		}
		Queue<ActionToRemove> ActionsToRemove
		{
			get;
			set;
		}
		Queue<Msg> Msgs
		{
			get;
			set;
		}
		ListDictionary<ActionOnMsg> Triggers
		{
			get;
			set;
		}

		/// <summary>
		/// Number of milliseconds to wait before resending a message that will be delayed.<br/>
		/// It should be equal or greater than 1 millisecond.
		/// </summary>
		public static int ResendDelayInMilliseconds { get; internal set; }
		#endregion

		#region Constructors
		private TriggerM()
		{
			MsgsToAdd = new Queue<Msg>();
			ActionsToRemove = new Queue<ActionToRemove>();
			Msgs = new Queue<Msg>();
			Triggers = new ListDictionary<ActionOnMsg>();
			// These two handlers must exist before anything else can register, since
			// RegisterActionOnMsg goes through AddMsg, which drops types with no action.
			Triggers.RegisterPair(typeof(MsgRegisterAction), HandleMsgRegisterAction);
			Triggers.RegisterPair(typeof(MsgUnregisterAction), HandleMsgUnregisterAction);
			ResendDelayInMilliseconds = 100;
		}
		#endregion

		#region Private Handler Methods
		void HandleMsgRegisterAction(Msg msg)
		{
			MsgRegisterAction msgToRegister = (MsgRegisterAction)msg;
			Triggers.RegisterPair(msgToRegister.MsgType, msgToRegister.ActionOnMsg);
		}
		void HandleMsgUnregisterAction(Msg msg)
		{
			MsgUnregisterAction msgToUnregister = (MsgUnregisterAction)msg;
			// Removes the whole key, so every action for that message type goes at once;
			// RemoveAction removes a single one.
			Triggers.UnregisterKey(msgToUnregister.MsgType);
		}
		#endregion

		#region Public Methods
		public void AddMsg(Msg msg)
		{
			if(Triggers.Contains(msg.GetType()))
			{
				// Dispatch time is compared with total elapsed game time in ProcessMsgs, so it is
				// an absolute time, not a delay.
				if(msg.DipatchTimeInMiliseconds > 0)
				{
					MsgsToAdd.Enqueue(msg);
				}
				else
				{
					foreach(ActionOnMsg action in Triggers.GetValueList(msg.GetType()))
					{
						action(msg);
					}
				}
			}
			else
			{
			
			}
		}
		/// <summary>
		/// Removal is deferred to the next Update, so an action can ask to remove itself while the
		/// action list is being iterated.
		/// </summary>
		public void RemoveAction(System.Type msgType, ActionOnMsg actionOnMsg)
		{
			ActionsToRemove.Enqueue(new ActionToRemove(msgType, actionOnMsg));
		}
		/// <summary>
		/// Registers the action on msg.<br/>
		/// It is quite the same as calling:<br/>
		/// <br/>
		/// AddMsg(new MsgRegisterAction(msgType, actionOnMsg)); 
		/// </summary>
		/// <param name='msgType'>
		/// Message type.
		/// </param>
		/// <param name='actionOnMsg'>
		/// Action on message.
		/// </param>
		public void RegisterActionOnMsg(System.Type msgType, ActionOnMsg actionOnMsg)
		{
			// Dispatch time zero makes HandleMsgRegisterAction run immediately, so the action is
			// registered when this call returns.
			AddMsg(new MsgRegisterAction(msgType, actionOnMsg, 0));
		}
		public void Update()
		{
			// Removals run before processing, so an action removed before this Update does not
			// fire for delayed messages handled in it.
			EnqueueNewMsgs();
			RemoveActionsToRemove();
			ProcessMsgs();
		}
		#endregion

		#region Private Update Method
		void ProcessMsgs()
		{
			while(Msgs.Count > 0)
			{
				Msg nextMsgToProcess = Msgs.Dequeue();
				// A message still early goes back through AddMsg into MsgsToAdd and waits for a
				// later Update; e.g. dispatch time 5000 at elapsed 4200 is held, then fired once
				// elapsed reaches 5000.
				if(nextMsgToProcess.DipatchTimeInMiliseconds > Time.Instance.TotalElapsedTime.TotalMilliseconds)
				{
					AddMsg(nextMsgToProcess);
				}
				else
				{
					TriggerAllActions(nextMsgToProcess);
				}
			}
		}
		void TriggerAllActions(Msg msg)
		{
			foreach(ActionOnMsg action in Triggers.GetValueList(msg.GetType()))
			{
				action(msg);
			}
		}
		void RemoveActionsToRemove()
		{
			while(ActionsToRemove.Count > 0)
			{
				ActionToRemove actionToRemove  = ActionsToRemove.Dequeue();
				Triggers.RemoveValue(actionToRemove.MsgType, actionToRemove.ActionOnMsg);
			}
		}
		void EnqueueNewMsgs()
		{
			while(MsgsToAdd.Count > 0)
			{
				Msgs.Enqueue(MsgsToAdd.Dequeue());
			}
		}
		#endregion

		#region Sub-Types
		private sealed class ActionToRemove
		{
			public ActionOnMsg ActionOnMsg
			{
				get;
				internal set;
			}
			public System.Type MsgType
			{
				get;
				internal set;
			}
			public ActionToRemove(System.Type msgType, ActionOnMsg action)
			{
				MsgType = msgType;
				ActionOnMsg = action;
			}
		}
		#endregion

		#region Instance Initialization (Singleton)
		public static readonly TriggerM Instance = new TriggerM();
		#endregion
	}
}
