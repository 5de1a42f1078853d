/*
 * Holds one wrapper each for the keyboard, the mouse and four gamepads behind one shared Instance.
 * Update refreshes them all. The per-control input classes then read current state through
 * Instance, as the player-four right-stick Position does.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameEngine.ScreenNS;
using GameEngine.FTYNS;
using GameEngine.InputNS;
namespace GameEngine.InputNS
{
    internal sealed class InputManager
    {
        public ExtendedKeyboard ExtendedKeyboard { get; internal set; }
        public ExtendedMouse ExtendedMouse { get; internal set; }
        public ExtendedGamePadOne GamePadPlayerOne { get; internal set; }
        public ExtendedGamePadTwo GamePadPlayerTwo { get; internal set; }
        public ExtendedGamePadThree GamePadPlayerThree { get; internal set; }
        public ExtendedGamePadFour GamePadPlayerFour { get; internal set; }
        
        /// <summary>
        /// The private constructor and the static readonly Instance make this a single shared
        /// object, built when the type is first initialized.
        /// </summary>
        private InputManager()
        {
            ExtendedKeyboard = new ExtendedKeyboard();
            ExtendedMouse = new ExtendedMouse();
            GamePadPlayerOne = new ExtendedGamePadOne();
            GamePadPlayerTwo = new ExtendedGamePadTwo();
            GamePadPlayerThree = new ExtendedGamePadThree();
            GamePadPlayerFour = new ExtendedGamePadFour();
        }
 
        /// <summary>
        /// Readers such as RightThumbstickFour.Position see the state from the latest call here, so
        /// call it each frame before input is tested.
        /// </summary>
        public void Update()
        {
            ExtendedKeyboard.Update();
            ExtendedMouse.Update();
            GamePadPlayerOne.Update();
            GamePadPlayerTwo.Update();
            GamePadPlayerThree.Update();
            GamePadPlayerFour.Update();
        }

        public static readonly InputManager Instance = new InputManager();
    }
}
