/*
 * Message carrying the key of a screen to delete, with its delay handled by Msg.
 */
namespace GameEngine.MsgNS {
	internal class MsgDeleteScreen : Msg {
		public string ScreenKey { get; internal set; }
		public MsgDeleteScreen(string screenToDelete, int dipatchTimeInMiliseconds) : base(dipatchTimeInMiliseconds) {
			ScreenKey = screenToDelete;
		}
	}
}
