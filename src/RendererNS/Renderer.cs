/*
 * Draws every kind of screen content (animations, textures, texts, shape outlines, sprites and
 * sprite groups) through one shared SpriteBatch held by a single Renderer instance. Each Draw
 * overload opens and closes its own batch with Begin and End, so callers never manage batching and
 * must not call these methods while another Begin on the same SpriteBatch is still open. Shapes
 * borrow their textures from TextureL.Instance, and the sprite-with-effect overloads pass a shader
 * Effect to Begin so it applies to just that one draw. Group types (ComplexSprite, MultiSprite,
 * MenuInteractiveText) are drawn by looping over their parts.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameEngine.ContentNS;
using GameEngine.LNS;
using GameEngine.GeomNS;

namespace GameEngine.RendererNS
{
    public sealed class Renderer
    {
        /// <summary>
        /// Built by the type initializer no later than the first use of Instance; since the
        /// constructor reads Game.Instance.GraphicsDevice, that device must already exist by then.
        /// </summary>
        public static readonly Renderer Instance = new Renderer();

        SpriteBatch SpriteBatch { get; set; }

        /// <summary>
        /// Private, so Instance is the only Renderer and every overload shares its SpriteBatch.
        /// </summary>
        Renderer()
        {
            SpriteBatch = new SpriteBatch(Game.Instance.GraphicsDevice);

        }

        /// <summary>
        /// Draws an Animation
        /// </summary>
        /// <param name="animation"></param>
        public void Draw(Animation animation)
        {
            SpriteBatch.Begin();
            // SourceRectangle picks the region of the texture to show, which is then stretched
            // into BoundingRectangle; rotation 0 and a zero origin leave the region axis-aligned
            // at the rectangle's top-left corner.
            SpriteBatch.Draw(animation.Texture, animation.BoundingRectangle, animation.SourceRectangle, animation.Color, 0f, Vector2.Zero, SpriteEffects.None, 0f);
            SpriteBatch.End();
        }

        /// <summary>
        /// Draws a texture
        /// </summary>
        /// <param name="texture"></param>
        /// <param name="rectangle"></param>
        public void Draw(Texture2D texture, Rectangle rectangle)
        {
            SpriteBatch.Begin();
            // Color.White as the tint leaves the texture's own colors unchanged, because
            // SpriteBatch multiplies texture colors by the tint.
            SpriteBatch.Draw(texture, rectangle, Color.White);
            SpriteBatch.End();
        }

        /// <summary>
        /// Draws a texture with a color
        /// </summary>
        /// <param name="texture"></param>
        /// <param name="rectangle"></param>
        /// <param name="color"></param>
        public void Draw(Texture2D texture, Rectangle rectangle, Color color)
        {
            SpriteBatch.Begin();
            SpriteBatch.Draw(texture, rectangle, color);
            SpriteBatch.End();
        }

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="text"></param>
        public void Draw(Text text)
        {
             SpriteBatch.Begin();
             // Unlike the string overload below, this one applies text.scale, growing the glyphs
             // from Position as the top-left corner.
             SpriteBatch.DrawString(text.Font, text.String, text.Position, text.Color, 0f, Vector2.Zero, text.scale, SpriteEffects.None, 0f);
             SpriteBatch.End();
        }

        /// <summary>
        /// Draws a text
        /// </summary>
        /// <param name="text"></param>
        public void Draw(string text, SpriteFont font, Vector2 position, Color color)
        {
             SpriteBatch.Begin();
             SpriteBatch.DrawString(font, text, position, color);
             SpriteBatch.End();
        }

        /// <summary>
        /// Draws a rectangle
        /// </summary>
        /// <param name="rectangle"></param>
        public void Draw(ExtendedRectangle rectangle)
        {
            SpriteBatch.Begin();
            // The shared rectangle texture is stretched to fill the shape's bounding rectangle, so
            // its size comes from the shape alone.
            SpriteBatch.Draw(TextureL.Instance.Rectangle, rectangle.BoundingRectangle, Color.White);
            SpriteBatch.End();
        }

        /// <summary>
        /// Draws a rectangle with a color
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="color"></param>
        public void Draw(ExtendedRectangle rectangle, Color color)
        {
            SpriteBatch.Begin();
            SpriteBatch.Draw(TextureL.Instance.Rectangle, rectangle.BoundingRectangle, color);
            SpriteBatch.End();
        }

        /// <summary>
        /// Draws a circle
        /// </summary>
        /// <param name="geom"></param>
        public void Draw(ExtendedCircle geom )
        {
            SpriteBatch.Begin();
            // The circle texture is stretched over the circle's bounding square, which is why a
            // circle is drawn from its BoundingRectangle rather than from a center and radius.
            SpriteBatch.Draw(TextureL.Instance.Cercle, geom.BoundingRectangle, Color.White);
            SpriteBatch.End();
        }

        /// <summary>
        /// Draws a circle with a color
        /// </summary>
        /// <param name="geom"></param>
        /// <param name="color"></param>
        public void Draw(ExtendedCircle geom, Color color)
        {
            SpriteBatch.Begin();
            SpriteBatch.Draw(TextureL.Instance.Cercle, geom.BoundingRectangle, color);
            SpriteBatch.End();
        }
        
        /// <summary>
        /// Draws a SimpleSprite
        /// </summary>
        /// <param name="sprite"></param>
        public void Draw(SimpleSprite sprite)
        {

            SpriteBatch.Begin();
            // A null source rectangle uses the whole texture; Rotation is in radians and turns
            // around the origin Vector2.Zero, the top-left corner of the destination rectangle,
            // not its center.
            SpriteBatch.Draw(sprite.Appearance.Texture, sprite.BoundingRectangle.BoundingRectangle, null, sprite.Appearance.Color, sprite.Rotation, Vector2.Zero, SpriteEffects.None, 0f);
            SpriteBatch.End();
        }

        public void Draw(SimpleSprite sprite, float scale)
        {
                        
            SpriteBatch.Begin();
            // Only the rectangle's position is used here, so the texture keeps its own pixel size
            // times scale; a 64x32 texture with scale 0.5 covers 32x16 no matter how big the
            // bounding rectangle is.
            SpriteBatch.Draw(sprite.Appearance.Texture, new Vector2(sprite.BoundingRectangle.Position.X, sprite.BoundingRectangle.Position.Y), null, sprite.Appearance.Color, sprite.Rotation, Vector2.Zero, scale, SpriteEffects.None, 0f);
            SpriteBatch.End();
        }

        public void Draw(SimpleSprite sprite, FX fx)
        {
            // Dispatches on fx.ToString(), which for a class that does not override it is the
            // namespace-qualified type name; each cast picks the matching overload when compiling,
            // so the name string and the cast type must agree.
            switch(fx.ToString())
            {
                case "GameEngine.RendererNS.NoFX" :
                    Draw(sprite, (NoFX)fx);
                    break;
                case "GameEngine.RendererNS.NegativeFX" :
                    Draw(sprite, (NegativeFX)fx);
                    break;
                case "GameEngine.RendererNS.GrayScaleFX" :
                    Draw(sprite, (GrayScaleFX)fx);
                    break;
                case "GameEngine.RendererNS.SepiaFX" :
                    Draw(sprite, (SepiaFX)fx);
                    break;
                default:
                    Draw(sprite, (NoFX)fx);
                    break;
            }
        }
        public void Draw(SimpleSprite sprite, GrayScaleFX fx)
        {

            // The shader's Percentage parameter is set before Begin so the value is in place when
            // the deferred batch runs the effect at End.
            fx.Effect.Parameters["Percentage"].SetValue(fx.Percentage);
            // The null arguments keep SpriteBatch's default blend, sampler, depth-stencil and
            // rasterizer states; the effect and identity transform apply only to this one batch.
            SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, fx.Effect, Matrix.Identity);
            SpriteBatch.Draw(sprite.Appearance.Texture, sprite.BoundingRectangle.BoundingRectangle, null, sprite.Appearance.Color, sprite.Rotation, Vector2.Zero, SpriteEffects.None, 0f);
            SpriteBatch.End();

        }

                public void Draw(SimpleSprite sprite, NoFX fx)
        {

            SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, fx.Effect, Matrix.Identity);
            SpriteBatch.Draw(sprite.Appearance.Texture, sprite.BoundingRectangle.BoundingRectangle, null, sprite.Appearance.Color, sprite.Rotation, Vector2.Zero, SpriteEffects.None, 0f);
            SpriteBatch.End();

        }

        public void Draw(SimpleSprite sprite, SepiaFX fx)
        {

            SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, fx.Effect, Matrix.Identity);
            SpriteBatch.Draw(sprite.Appearance.Texture, sprite.BoundingRectangle.BoundingRectangle, null, sprite.Appearance.Color, sprite.Rotation, Vector2.Zero, SpriteEffects.None, 0f);
            SpriteBatch.End();

        }

        public void Draw(SimpleSprite sprite, NegativeFX fx)
        {

            SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, fx.Effect, Matrix.Identity);
            SpriteBatch.Draw(sprite.Appearance.Texture, sprite.BoundingRectangle.BoundingRectangle, null, sprite.Appearance.Color, sprite.Rotation, Vector2.Zero, SpriteEffects.None, 0f);
            SpriteBatch.End();

        }


        /// <summary>
        /// Draws a SimpleSprite
        /// </summary>
        /// <param name="sprite"></param>
        public void Draw(SimpleSprite sprite, Color color)
        {            

            SpriteBatch.Begin();
            SpriteBatch.Draw(sprite.Appearance.Texture, sprite.BoundingRectangle.BoundingRectangle, null, color, sprite.Rotation, Vector2.Zero, SpriteEffects.None, 0f);
            SpriteBatch.End();
        }

        /// <summary>
        /// Draws a ComplexSprite
        /// </summary>
        /// <param name="sprite"></param>
        public void Draw(ComplexSprite sprite)
        {
            SpriteBatch.Begin();
            // All parts share one batch; the default Deferred sort draws them in list order, so
            // later parts in SimpleSprites end up over earlier ones.
            foreach(SimpleSprite s in sprite.SimpleSprites)
            {
                SpriteBatch.Draw(s.Appearance.Texture, s.BoundingRectangle.BoundingRectangle, null, s.Appearance.Color, s.Rotation, Vector2.Zero, SpriteEffects.None, 0f);
            }

            SpriteBatch.End();
        }

        /// <summary>
        /// Draws a ComplexSprite with a color
        /// </summary>
        /// <param name="sprite"></param>
        /// <param name="color"></param>
        public void Draw(ComplexSprite sprite, Color color)
        {
            SpriteBatch.Begin();
            foreach (SimpleSprite s in sprite.SimpleSprites)
            {
                // The given color replaces each part's own Appearance.Color rather than blending
                // with it.
                SpriteBatch.Draw(s.Appearance.Texture, s.BoundingRectangle.BoundingRectangle, null, color, s.Rotation, Vector2.Zero, SpriteEffects.None, 0f);
            }

            SpriteBatch.End();
        }

        /// <summary>
        /// Draws a MultiSprite
        /// </summary>
        /// <param name="sprite"></param>
        public void Draw(MultiSprite sprite)
        {
            foreach (ComplexSprite s in sprite.ComplexSprites)
            {
                // Each ComplexSprite goes through its own Begin/End, so a MultiSprite costs one
                // batch per complex sprite.
                Draw(s);
            }
        }

        /// <summary>
        /// Draws a MenuInteractiveText
        /// </summary>
        /// <param name="menu"></param>
        public void Draw(MenuInteractiveText menu)
        {
            foreach (InteractiveText t in menu.EntryList)
            {
                // Only the entry's string is drawn, at the top-left of its bounding rectangle with
                // no scale; the entry's bounding-rectangle size does not affect the output.
                Draw(t.String, t.Font, new Vector2(t.BoundingRectangle.X, t.BoundingRectangle.Y), t.Color);
            }
        }
    }
}
