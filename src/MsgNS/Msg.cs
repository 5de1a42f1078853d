/*
 * Base message stamped with an absolute dispatch time equal to the given delay plus elapsed game
 * time; for example, a delay of 500 at 2000 ms gives 2500.
 */
using GameEngine.TimeNS;

namespace GameEngine.MsgNS {
	public class Msg {
		public int DipatchTimeInMiliseconds { get; set; }
		public int HandlingCount { get; set; }

		public Msg(int dipatchDelayInMiliseconds) {
			int currentTime = (int)Time.Instance.TotalElapsedTime.TotalMilliseconds;
			DipatchTimeInMiliseconds = dipatchDelayInMiliseconds + currentTime;
			HandlingCount = 0;
		}
	}
}
