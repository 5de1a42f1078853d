/*
 * Defines the state interface of the screen manager, plus one state. Each call receives the
 * manager, so a single shared Instance can serve it. While the screen dictionary is in use, add
 * and delete requests are not applied. Instead they are queued again through TriggerM with the
 * resend delay, so they are tried later.
 */
using GameEngine.MsgNS;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.ScreenNS {
    public abstract class ScreenMS {

        public abstract void Enter(ScreenM screenM);

        public abstract void Update (ScreenM screenM);

        public abstract void Draw (ScreenM screenM);

        public abstract void Exit (ScreenM screenM);

        public abstract void HandleMsgAddScreen
            (ScreenM screenM, Msg msg);

        public abstract void HandleMsgDeleteScreen
            (ScreenM screenM, Msg msg);
    }


    /// <summary>
    /// Its Enter, Update, Draw and Exit do nothing; it only re-queues messages.
    /// </summary>
    public class ScreenMScreenDictionaryUsedS : ScreenMS {
        public static readonly ScreenMScreenDictionaryUsedS Instance =
            new ScreenMScreenDictionaryUsedS();

        public override void Enter(ScreenM screenM) { }

        public override void Update(ScreenM screenM) { }

        public override void Draw(ScreenM screenM) { }

        public override void Exit(ScreenM screenM) { }


        public override void HandleMsgAddScreen(ScreenM screenM, Msg msg) {
            var msgAddScreen = (MsgAddScreen)msg;
            TriggerM.Instance.AddMsg
                (new MsgAddScreen(msgAddScreen.ScreenToAdd,
                    TriggerM.ResendDelayInMilliseconds));
        }

        public override void HandleMsgDeleteScreen(ScreenM screenM, Msg msg) {
           var screenKey = ((MsgDeleteScreen)msg).ScreenKey;

            TriggerM.Instance.AddMsg
                (new MsgDeleteScreen(screenKey,
                    TriggerM.ResendDelayInMilliseconds));
        }
    }
}
