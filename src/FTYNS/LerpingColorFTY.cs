/*
 * Provides one shared instance that hands out LerpingColor objects preset with stored colours and
 * lerp numbers: the lerp value starts at 0, the step is 0.04 and the starting value is 1. Each
 * Default call builds a new LerpingColor, copies these settings onto it and calls its Lerp once
 * before returning it. The menu colour properties are only stored here for callers to read.
 */
using GameEngine.ContentNS;
using Microsoft.Xna.Framework;

namespace GameEngine.FTYNS
{
    /// <summary>
    /// Singleton
    /// </summary>
    sealed class LerpingColorFTY
    {
        /// <summary>
        /// Singleton Instance
        /// </summary>
        public readonly static LerpingColorFTY Instance = new LerpingColorFTY();

        //Lerping Value
        private float DefaultLerpValue { get; set; }
        private float DefaultIncreassingLerpValue { get; set; }
        public float DefaultStartingLerpValue { get; set; }

        public Color DefaultFirstColor { get; internal set; }
        public Color DefaultSecondColor { get; internal set; }
        public Color MenuSelect1 { get; internal set; }

        public Color MenuSelect2 { get; internal set; }
        Color MainMenuFirstColor { get; set; }
        public Color MainMenuSecondColor { get; internal set; }

        /// <summary>
        /// Private, so Instance is the only object of this class. The defaults set here are read on
        /// every Default call, and the internal colour setters let code in the same assembly change
        /// them for every LerpingColor made afterwards.
        /// </summary>
        private LerpingColorFTY()
        {
            DefaultStartingLerpValue = 1f;
            DefaultLerpValue = 0.0f;
            DefaultIncreassingLerpValue = 0.04f;
            DefaultFirstColor = Color.White;
            DefaultSecondColor = Color.Goldenrod;
            MenuSelect1 = Color.DodgerBlue;
            MenuSelect2 = Color.LightYellow;

            MainMenuFirstColor = Color.DodgerBlue;
            MainMenuSecondColor = Color.DodgerBlue;

        }

        public LerpingColor Default()
        {
            LerpingColor lerpingColor = new LerpingColor();
            lerpingColor.FirstColor = DefaultFirstColor;
            lerpingColor.SecondColor = DefaultSecondColor;
            lerpingColor.StartingLerpValue = DefaultStartingLerpValue;
            lerpingColor.LerpValue = DefaultLerpValue;
            lerpingColor.IncreassingLerpValue = DefaultIncreassingLerpValue;
            // Lerp is called only after all five settings are assigned, so it works on these
            // values.
            lerpingColor.Lerp();
            return lerpingColor;
        }

        /// <summary>
        /// Same steps as Default(), but the two colours come from the caller; the three lerp
        /// numbers still come from the shared defaults.
        /// </summary>
        public LerpingColor Default(Color first, Color second)
        {
            LerpingColor lerpingColor = new LerpingColor();
            lerpingColor.FirstColor = first;
            lerpingColor.SecondColor = second;
            lerpingColor.StartingLerpValue = DefaultStartingLerpValue;
            lerpingColor.LerpValue = DefaultLerpValue;
            lerpingColor.IncreassingLerpValue = DefaultIncreassingLerpValue;
            lerpingColor.Lerp();
            return lerpingColor;
        }


    }

}
