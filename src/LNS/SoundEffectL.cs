namespace GameEngine.LNS {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using GameEngine.ContentNS;

    /// <summary>
    /// Contains pointer on all the sound of the game.
    /// </summary>
    internal sealed class SoundEffectL {
        /// <summary>
        /// Access data.
        /// </summary>
        public static readonly SoundEffectL Instance = new SoundEffectL();
        public SoundEffect Select { get; set; }
        /// <summary>
        /// This looped silence is the placeholder sound before any round sound plays.
        /// </summary>
        public SoundEffect Silence { get; set; }

        /// <summary>
        /// Constructor to access all the data.
        /// </summary>
        private SoundEffectL() {
            LoadContent();
        }
        /// <summary>
        /// Load all the content of the SoundEffectL.
        /// </summary>
        private void LoadContent() {
            Select = ContentP.Instance.SoundEffect("Select");
            Silence = ContentP.Instance.SoundEffect("Silence");
        }
    }
}
