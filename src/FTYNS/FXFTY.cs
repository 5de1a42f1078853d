using GameEngine.RendererNS;

namespace GameEngine.FTYNS {
    /// <summary>
    /// Singleton factory for the colour effects. Every call returns a new effect instance, so
    /// callers never share effect state.
    /// </summary>
    sealed class FXFTY {
        public static readonly FXFTY Instance = new FXFTY();

        /// <summary>
        /// Private so that Instance is the only way to reach the factory.
        /// </summary>
        FXFTY() { }

        public NegativeFX Negative() {
            var negativeFX = new NegativeFX();
            return negativeFX;
        }

        public GrayScaleFX GrayScale() {
            var grayScaleFX = new GrayScaleFX();
            return grayScaleFX;
        }

        public SepiaFX Sepia() {
            var sepiaFX = new SepiaFX();
            return sepiaFX;
        }

        /// <summary>
        /// Returns an effect object that stands for drawing with no colour change, so callers can
        /// always pass an effect instead of null.
        /// </summary>
        public NoFX NoFX() {
            var noFX = new NoFX();
            return noFX;
        }

    }
}
