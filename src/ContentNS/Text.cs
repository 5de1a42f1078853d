using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.ContentNS
{
    /// <summary>
    /// Text with a font and placement; Height, Width and HalfWidth measure the string again on
    /// every read and ignore scale.
    /// </summary>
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
                // The top-right corner is Position moved right by the unscaled measured width.
                Vector2 TopRight = new Vector2(this.Position.X + (this.Width), this.Position.Y);
                return TopRight;
            }
        }
        public float Height
        {
            get
            {
                // Font and String must both be set before any size is read.
                float Height = this.Font.MeasureString(this.String).Y;
                return Height;
            }
        }
        public float Width
        {
            get
            {
                float Width = this.Font.MeasureString(this.String).X;
                return Width;
            }
        }
        public float HalfWidth
        {
            get
            {
                float halfWidth = this.Font.MeasureString(this.String).X / 2;
                return halfWidth;
            }
        }
        public Text() 
        {
            this.scale = 1.0f;
        }
    }
}
