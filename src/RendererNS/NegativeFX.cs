/*
 * An FX that uses EffectL's Negative effect, assigned once when the object is created.
 */
using GameEngine.RendererNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameEngine.CoreNS;
using GameEngine.LNS;
namespace GameEngine.RendererNS
{
    public class NegativeFX : FX
    {
        public NegativeFX()
        {
            Effect = LNS.EffectL.Instance.Negative;
        }
    }
}
