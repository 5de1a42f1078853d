/*
 * Wraps the mouse for per-frame input. Update moves the current snapshot into PreviousState and
 * reads a new one, so comparing the two shows what changed since the last frame. Position, X and Y
 * read from the latest snapshot, but writing them moves the real cursor, and that move only
 * appears in CurrentState after the next Update. Construction also hides the cursor in the game
 * window.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameEngine.MsgNS;

namespace GameEngine.InputNS
{
    internal sealed class ExtendedMouse
    {
        #region Properties

        public MouseState CurrentState { get; internal set; }
        public MouseState PreviousState { get; internal set; }
        public ExtendedMouseLeftButton LeftButton { get; internal set; }
        public ExtendedMouseRightButton RightButton { get; internal set; }

        public Point Position
        {
            get
            {
                return new Point(X, Y);
            }
            set
            {
                Mouse.SetPosition(value.X, value.Y);
            }
        }
        public int X
        {
            get
            {
                return CurrentState.X;
            }
            set
            {
                // Y here comes from the last snapshot, not from the live cursor.
                Mouse.SetPosition(value, Y);
            }
        }
        public int Y
        {
            get
            {
                return CurrentState.Y;
            }
            set
            {
                Mouse.SetPosition(X, value);
            }
        }

        #endregion Properties

        #region Constructors

        public ExtendedMouse()
        {
            // Both snapshots start from a live read, so the first frame compares like with like
            // rather than against a default state.
            PreviousState = Mouse.GetState();
            CurrentState = Mouse.GetState();
            LeftButton = new ExtendedMouseLeftButton();
            RightButton = new ExtendedMouseRightButton();

            Game.Instance.IsMouseVisible = false;
        }

        #endregion Constructors

        #region Methods

        public void Update()
        {
            PreviousState = CurrentState;
            CurrentState = Mouse.GetState();
        }

        #endregion Methods
    }
}
