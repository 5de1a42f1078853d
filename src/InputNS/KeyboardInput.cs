/*
 * Answers the Input queries for one keyboard key by reading the current and previous keyboard
 * snapshots that the InputManager singleton holds; the edge checks compare the two.
 */
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    public sealed class KeyboardInput : Input
    {
        private Keys Key { get; set; }

        public KeyboardInput(Keys key)
        { 
            Key = key; 
        }

        public override bool IsDown() { return InputManager.Instance.ExtendedKeyboard.CurrentState.IsKeyDown(Key); }

        public override bool WasDown() { return InputManager.Instance.ExtendedKeyboard.PreviousState.IsKeyDown(Key); }

        public override bool IsUp() { return InputManager.Instance.ExtendedKeyboard.CurrentState.IsKeyUp(Key); }

        public override bool WasUp() { return InputManager.Instance.ExtendedKeyboard.PreviousState.IsKeyUp(Key); }

        /// <summary>
        /// True only on the first update that finds the key down after it was up, so holding the
        /// key returns false afterward.
        /// </summary>
        public override bool IsPressed()
        {
            if (WasUp() && IsDown())
                return true;
            else 
                return false;
        }

        /// <summary>
        /// The reverse edge: true only on the first update that finds the key up after it was down.
        /// </summary>
        public override bool IsReleased()
        {
            if (WasDown() && IsUp())
                return true;
            else
                return false;
        }


    }
}
