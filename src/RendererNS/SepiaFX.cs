namespace GameEngine.RendererNS
{ 
    using GameEngine.LNS;

    /// <summary>
    /// An effect to handle sepia.
    /// </summary>
    public class SepiaFX : FX
    {
        /// <summary>
        /// Initializes a new instance of the <c>SepiaFX</c> class.
        /// </summary>
        public SepiaFX()
        {
            // All sepia effects share the one effect object held by the effect library, so
            // changing parameters on it affects every instance.
            this.Effect = EffectL.Instance.Sepia;
        }
    }
}
