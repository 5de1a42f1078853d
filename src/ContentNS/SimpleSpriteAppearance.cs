/*
 * A minimal sprite appearance holding a texture and a tint. New instances default to the "Blank"
 * sprite and white, which leaves the texture's colors unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.ContentNS
{
    public class SimpleSpriteAppearance : Appearance
    {
        public Texture2D Texture { get; set; }

        public Color Color { get; set; }

        public SimpleSpriteAppearance()
        {
            Texture = ContentP.Instance.Sprite("Blank");
            Color = Color.White;
        }
    }
}
