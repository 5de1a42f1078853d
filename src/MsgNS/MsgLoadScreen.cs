using GameEngine.ScreenNS;
namespace GameEngine.MsgNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	internal class MsgLoadScreen : Msg
	{
		public Screen ScreenToLoad
		{
			get;
			internal set;
		}
		/// <summary>
		/// Carries the screen whose content is to be loaded, with the usual dispatch time.
		/// </summary>
		public MsgLoadScreen(Screen screen, int dipatchTimeInMiliseconds)
			: base(dipatchTimeInMiliseconds)
		{
			ScreenToLoad=screen;
		}
	}
}
