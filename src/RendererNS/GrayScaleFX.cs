/*
 * Uses the shared grayscale effect from EffectL, with Percentage starting at 1.0.
 */
using GameEngine.LNS;

namespace GameEngine.RendererNS
{
    public class GrayScaleFX : FX
    {
        public float Percentage { get; set; }

        public GrayScaleFX()
        {
            this.Effect = EffectL.Instance.GrayScale;
            this.Percentage = 1.0f;
        }
    }
}
