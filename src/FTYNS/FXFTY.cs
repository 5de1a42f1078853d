/*
 * Single shared factory, reached through Instance because the constructor is private. Every call
 * returns a new effect object: negative, grayscale, sepia or none.
 */
using GameEngine.RendererNS;

namespace GameEngine.FTYNS {
    sealed class FXFTY {
        public static readonly FXFTY Instance = new FXFTY();

        FXFTY() { }

        public NegativeFX Negative() {
            return new NegativeFX();
        }

        public GrayScaleFX GrayScale() {
            return new GrayScaleFX();
        }

        public SepiaFX Sepia() {
            return new SepiaFX();
        }

        public NoFX NoFX() {
            return new NoFX();
        }

    }
}
