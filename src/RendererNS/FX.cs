/*
 * Base for shader wrappers; only subclasses can assign Effect.
 */
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.RendererNS
{
    public abstract class FX
    {
        public Effect Effect { get; protected set; }
    }
}
