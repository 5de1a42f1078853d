namespace GameEngine.ScreenNS
{
    using System.Collections.Generic;
    using Microsoft.Xna.Framework.Graphics;
    using GameEngine.MsgNS;

    /// <summary>
    /// State of manager. Nothing in the screen dictionary. Method overrides are executed depending on the current state.
    /// </summary>
    public class ScreenMScreenDictionaryUnusedS : ScreenMS
    {
        /// <summary>
        /// An instance of this class used to start the state machine for the screen manager.
        /// Note: This can be used as a singleton.
        /// </summary>
        public static readonly ScreenMScreenDictionaryUnusedS Instance = new ScreenMScreenDictionaryUnusedS();

        /// <summary>
        /// Set internal screen manager settings.
        /// </summary>
        /// <param name="screenM">Screen manager object.</param>
        public override void Enter(ScreenM screenM)
        {
        }

        /// <summary>
        /// Update the screen manager.
        /// </summary>
        /// <param name="screenM">Screen manager object.</param>
        public override void Update(ScreenM screenM)
        {
            // Screens are updated in dictionary enumeration order, which the dictionary does not
            // promise to match insertion order.
            foreach (KeyValuePair<string, Screen> kvp in screenM.ScreenDictionary)
            {
                kvp.Value.Update();
            }
        }

        /// <summary>
        /// Draw the screen manager.
        /// </summary>
        /// <param name="screenM">Screen manager object.</param>
        public override void Draw(ScreenM screenM)
        {
            GraphicsDeviceF.Instance.Clear(screenM.ClearColor);
            // The backbuffer is cleared once per frame before any screen draws, so screens drawn
            // later paint over earlier ones.
            foreach (KeyValuePair<string, Screen> kvp in screenM.ScreenDictionary)
            {
                kvp.Value.Draw();
            }
        }

        /// <summary>
        /// Execute before exiting this state. Do any clean up here.
        /// </summary>
        /// <param name="screenM">Screen manager object.</param>
        public override void Exit(ScreenM screenM)
        {
        }

        /// <summary>
        /// Add the given screen to the screen dictionary.
        /// </summary>
        /// <param name="screenM">Screen manager object.</param>
        /// <param name="msg">Add screen message.</param>
        public override void HandleMsgAddScreen(ScreenM screenM, Msg msg)
        {
            var msgAddScreen = (MsgAddScreen)msg;
            // The manager switches to the used-dictionary state before changing the dictionary and
            // reverts right after, so the dictionary is never altered while this state is current.
            screenM.StateMachine.ChangeState(ScreenMScreenDictionaryUsedS.Instance);
            // A screen whose key is already present is skipped silently, so the first screen added
            // under a key wins.
            if (!screenM.ScreenDictionary.ContainsKey(msgAddScreen.ScreenToAdd.Key))
            {
                screenM.ScreenDictionary.Add(msgAddScreen.ScreenToAdd.Key, msgAddScreen.ScreenToAdd);
            }

            // Reverting returns to this state, so adding a screen does not by itself move the
            // manager out of the unused state.
            screenM.StateMachine.RevertToPreviousState();
        }

        /// <summary>
        /// Delete the given screen from the screen dictionary.
        /// </summary>
        /// <param name="screenM">Screen manager object.</param>
        /// <param name="msg">Delete screen message.</param>
        public override void HandleMsgDeleteScreen(ScreenM screenM, Msg msg)
        {
            /* Example:
             * [MsgDeleteScreen->ScreenDestructor]
             * Destructor is where the screen conducts self-destruction activies that are not
             * handled by destructor. For example content's destructor is called to do content
             * destruction activities, freeing content memory. */
            string screenKey = ((MsgDeleteScreen)msg).ScreenKey;
                // An unknown key is ignored, so deleting twice is harmless.
                if (screenM.ScreenDictionary.ContainsKey(screenKey))
                {
                DeleteScreen(screenM, screenKey);
            }
        }

        /// <summary>
        /// Execute screen destructor followed by screen deletion handled by screen dictionary.
        /// </summary>
        /// <param name="screenM">Screen manager..</param>
        /// <param name="screenKey">Screen index key.</param>
        private void DeleteScreen(ScreenM screenM, string screenKey)
        {
            // The screen's Destructor runs before the state switch and removal, so it still finds
            // itself in the dictionary while cleaning up.
            screenM.ScreenDictionary[screenKey].Destructor();
            screenM.StateMachine.ChangeState(ScreenMScreenDictionaryUsedS.Instance);
            // Removal happens inside the temporary used-dictionary state, matching the add path.
            screenM.ScreenDictionary.Remove(screenKey);
            screenM.StateMachine.RevertToPreviousState();
        }
    }
}
