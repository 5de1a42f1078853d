/*
 * Message carrying a Screen to add; its dispatch time in milliseconds goes straight to the Msg
 * base constructor.
 */
using Microsoft.Xna.Framework;
using GameEngine.ScreenNS;

namespace GameEngine.MsgNS
{
    internal class MsgAddScreen : Msg
    {
        private Screen screenToAdd;

        public Screen ScreenToAdd
        {
            get { return screenToAdd; }
            internal set { screenToAdd = value; }
        }

        public MsgAddScreen(Screen screenToAdd, int dipatchTimeInMiliseconds)
            : base(dipatchTimeInMiliseconds)
        {
            ScreenToAdd = screenToAdd;
        }

    }
}
