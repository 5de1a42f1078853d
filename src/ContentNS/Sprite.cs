namespace GameEngine.ContentNS {
    using GameEngine.GeomNS;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Sprite Class
    /// </summary>
    public abstract class Sprite {
        /// <summary>
        /// Constructor for the Sprite.
        /// </summary>
        public Sprite() {
        }
    }
}
