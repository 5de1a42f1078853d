/*
 * Carries no data; its type alone signals that NewGameSettingCore rejected a trial-mode start.
 */
using GameEngine.FTYNS;

namespace GameEngine.MsgNS
{
    internal class MsgInavlidTrialStartGame : Msg
    {
        public MsgInavlidTrialStartGame(int dipatchTimeInMiliseconds)
            : base(dipatchTimeInMiliseconds)
        {
        }
    }
}
