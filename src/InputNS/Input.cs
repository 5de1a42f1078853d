using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
namespace GameEngine.InputNS
{
    /// <summary>
    /// Abstract class from which all GamePad, Mouse, and Keyboard inputs are derived.
    /// <para> These are used to make various comparisons to check whether they are, </para>
    /// <para> currently Down, been Down, currently Up, or been Up. </para>
    /// </summary>
    public abstract class Input
    {
        public abstract bool IsDown();
        public abstract bool WasDown();
        public abstract bool IsUp();
        public abstract bool WasUp();
        /// <summary>
        /// Pressed and Released mean an edge between the previous and current frame, while Down and
        /// Up describe a single frame.
        /// </summary>
        public abstract bool IsPressed();
        public abstract bool IsReleased();
    }
}
