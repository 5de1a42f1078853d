/*
 * Holds what is needed to draw a string: font, colour, position and scale. The size properties
 * measure String with Font afresh on every read, so Font must be set before any of them is used,
 * and the results follow any later change to either.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.ContentNS
{
    public class Text
    {
        public Color Color { get; set; }
        public SpriteFont Font { get; set; }
        public float scale;
        public string String { get; set; }

        public Vector2 Position { get; set; }
        public Vector2 TopRightPosition
        {
            get
            {
                // Right edge at the top: Position (100, 40) with a measured width of 60 gives
                // (160, 40).
                return new Vector2(this.Position.X + (this.Width), this.Position.Y);
            }
        }
        public float Height
        {
            get
            {
                return this.Font.MeasureString(this.String).Y;
            }
        }
        public float Width
        {
            get
            {
                return this.Font.MeasureString(this.String).X;
            }
        }
        public float HalfWidth
        {
            get
            {
                return this.Font.MeasureString(this.String).X / 2;
            }
        }
        public Text() 
        {
            this.scale = 1.0f;
        }
    }
}
