/*
 * Message naming a screen key and the ScreenS state to give it, with the dispatch time in
 * milliseconds handed to the Msg base.
 */
using GameEngine.ScreenNS;
namespace GameEngine.MsgNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	internal class MsgChangeScreenS : Msg
	{
		public string ScreenKey
		{
			get;
			internal set;
		}
		public ScreenS ScreenS
		{
			get;
			internal set;
		}
		
		public MsgChangeScreenS(string screen, ScreenS screenS, int dipatchTimeInMiliseconds)
			: base(dipatchTimeInMiliseconds)
		{
			ScreenKey=screen;
			ScreenS=screenS;
		}
	}
}
