/*
 * Tracks keyboard snapshots for two consecutive frames and exposes a fixed set of letter, control
 * and arrow keys as static KeyboardInput objects. Construction reads an initial snapshot into both
 * the current and previous slots and creates those static objects. Update is then called once per
 * frame to shift current into previous and read a fresh snapshot, so comparing the two states
 * shows what changed since the last call.
 */
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS
{
    internal sealed class ExtendedKeyboard
    {
        /// <summary>
        /// Snapshot read by the latest Update, or by the constructor before any Update.
        /// </summary>
        private KeyboardState currentState;
        /// <summary>
        /// Snapshot from the call before; only Update advances it.
        /// </summary>
        private KeyboardState previousState;
        public KeyboardState CurrentState
        // Gets and sets the current keyboardState (t).
        {
            get { return currentState; }
            internal set { currentState = value; }
        }

        public KeyboardState PreviousState
        // Gets and sets the previous keyboardState (t-1).
        {
            get { return previousState; }
            internal set { previousState = value; }
        }

        // Static initialization for handling keyboard inputs.
        public static KeyboardInput A { get; internal set; }
        /// <summary>
        /// These static properties stay null until an ExtendedKeyboard is constructed, and every
        /// construction replaces all of them with new objects.
        /// </summary>
        public static KeyboardInput B { get; internal set; }
        public static KeyboardInput C { get; internal set; }
        public static KeyboardInput D { get; internal set; }
        public static KeyboardInput E { get; internal set; }
        public static KeyboardInput F { get; internal set; }
        public static KeyboardInput G { get; internal set; }
        public static KeyboardInput H { get; internal set; }
        public static KeyboardInput I { get; internal set; }
        public static KeyboardInput J { get; internal set; }
        public static KeyboardInput K { get; internal set; }
        public static KeyboardInput L { get; internal set; }
        public static KeyboardInput M { get; internal set; }
        public static KeyboardInput N { get; internal set; }
        public static KeyboardInput O { get; internal set; }
        public static KeyboardInput P { get; internal set; }
        public static KeyboardInput Q { get; internal set; }
        public static KeyboardInput R { get; internal set; }
        public static KeyboardInput S { get; internal set; }
        public static KeyboardInput T { get; internal set; }
        public static KeyboardInput U { get; internal set; }
        public static KeyboardInput V { get; internal set; }
        public static KeyboardInput W { get; internal set; }
        public static KeyboardInput X { get; internal set; }
        public static KeyboardInput Y { get; internal set; }
        public static KeyboardInput Z { get; internal set; }

        public static KeyboardInput Enter { get; internal set; }
        public static KeyboardInput Space { get; internal set; }
        public static KeyboardInput Escape { get; internal set; }

        public static KeyboardInput Up { get; internal set; }
        public static KeyboardInput Down { get; internal set; }
        public static KeyboardInput Left { get; internal set; }
        public static KeyboardInput Right { get; internal set; }

        public ExtendedKeyboard()
        {
            // Both slots start from real snapshots so the first Update has a valid previous state;
            // because they are read back to back, a key held at startup appears as held in both.
            PreviousState = Keyboard.GetState();
            CurrentState = Keyboard.GetState();
            // Each KeyboardInput is bound to one Keys value.
            A = new KeyboardInput(Keys.A);
            B = new KeyboardInput(Keys.B);
            C = new KeyboardInput(Keys.C);
            D = new KeyboardInput(Keys.D);
            E = new KeyboardInput(Keys.E);
            F = new KeyboardInput(Keys.F);
            G = new KeyboardInput(Keys.G);
            H = new KeyboardInput(Keys.H);
            I = new KeyboardInput(Keys.I);
            J = new KeyboardInput(Keys.J);
            K = new KeyboardInput(Keys.K);
            L = new KeyboardInput(Keys.L);
            M = new KeyboardInput(Keys.M);
            N = new KeyboardInput(Keys.N);
            O = new KeyboardInput(Keys.O);
            P = new KeyboardInput(Keys.P);
            Q = new KeyboardInput(Keys.Q);
            R = new KeyboardInput(Keys.R);
            S = new KeyboardInput(Keys.S);
            T = new KeyboardInput(Keys.T);
            U = new KeyboardInput(Keys.U);
            V = new KeyboardInput(Keys.V);
            W = new KeyboardInput(Keys.W);
            X = new KeyboardInput(Keys.X);
            Y = new KeyboardInput(Keys.Y);
            Z = new KeyboardInput(Keys.Z);

            // Control keys are created the same way as letters, one object per key.
            Enter = new KeyboardInput(Keys.Enter);
            Space = new KeyboardInput(Keys.Space);
            Escape = new KeyboardInput(Keys.Escape);

            // Arrow keys follow the same pattern.
            Up = new KeyboardInput(Keys.Up);
            Down = new KeyboardInput(Keys.Down);
            Left = new KeyboardInput(Keys.Left);
            Right = new KeyboardInput(Keys.Right);
        }

        /// <summary>
        /// Call once per frame; a second call in the same frame makes previous and current nearly
        /// identical and hides transitions.
        /// </summary>
        public void Update()
        {
            // Must run before reading the new state, otherwise the t-1 snapshot would be
            // overwritten and lost.
            PreviousState = CurrentState;
            CurrentState = Keyboard.GetState();
        }
    }
}
