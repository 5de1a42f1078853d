namespace GameEngine.ContentNS {
    using GameEngine.GeomNS;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// SimpleSprite Class
    /// </summary>
    public class SimpleSprite : Sprite {
        /// <summary>
        /// Appearance data for the sprite.
        /// </summary>
        public SimpleSpriteAppearance Appearance { get; set; }
        /// <summary>
        /// Rotation the sprite should be applied when drawn.
        /// </summary>
        public float Rotation { get; set; }
        /// <summary>
        /// World bounding rectangle for the sprite.
        /// </summary>
        public ExtendedRectangle BoundingRectangle { get; set; }
        /// <summary>
        /// Scale this sprite will have when drawn.
        /// </summary>
        public float Scale { get; set; }

        /// <summary>
        /// Constructor for the SimpleSprite.
        /// </summary>
        public SimpleSprite() {
            Appearance = new SimpleSpriteAppearance();
            this.Appearance.Color = Color.White;
            this.Rotation = 0.0f;
            this.BoundingRectangle = new ExtendedRectangle();
            this.Scale = 1.0f;
        }
        /// <summary>
        /// Constructor for the SimpleSprite.
        /// </summary>
        /// <param name="simpleSprite">Other simple sprite to clone.</param>
        public SimpleSprite(SimpleSprite simpleSprite) {
            Appearance = new SimpleSpriteAppearance();
            this.Appearance.Color = simpleSprite.Appearance.Color;
            this.Rotation = simpleSprite.Rotation;
            this.Appearance.Texture = simpleSprite.Appearance.Texture;
            this.BoundingRectangle = new ExtendedRectangle();
            this.Scale = simpleSprite.Scale;
        }
    }
}
