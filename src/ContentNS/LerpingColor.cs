namespace GameEngine.ContentNS {
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// LerpingColor class
    /// </summary>
    public class LerpingColor {
        /// <summary>
        /// Lerping color from color.
        /// </summary>
        public Color FirstColor { get; set; }
        /// <summary>
        /// Lerping color to color.
        /// </summary>
        public Color SecondColor { get; set; }
        /// <summary>
        /// Lerping color.
        /// </summary>
        public Color LerpedColor { get; internal set; }
        /// <summary>
        /// Lerping color value.
        /// </summary>
        public float LerpValue { get; set; }
        /// <summary>
        /// Starting lerping color value.
        /// </summary>
        public float StartingLerpValue { get; set; }
        /// <summary>
        /// Increassing lerping color value.
        /// </summary>
        public float IncreassingLerpValue { get; set; }

        /// <summary>
        /// Constructor for the LerpingColor class.
        /// </summary>
        public LerpingColor() {
            
        }
        /// <summary>
        /// Advance the lerp value and lerp the color.
        /// </summary>
        public void Update() {
            LerpValue += IncreassingLerpValue;
            Lerp();
        }
        /// <summary>
        /// Lerp the color.
        /// </summary>
        public void Lerp() {
            // Clamps to 1 and reverses the step. Calling Lerp directly while the value is at 0
            // also reverses it, so the direction can flip without any movement.
            if(this.LerpValue >= 1.0f) {
                this.LerpValue = 1.0f;
                this.IncreassingLerpValue = -this.IncreassingLerpValue;
            }
            if(this.LerpValue <= 0.0f) {
                this.LerpValue = 0.0f;
                this.IncreassingLerpValue = -this.IncreassingLerpValue;
            }
            // A LerpValue of 0 gives FirstColor and 1 gives SecondColor.
            this.LerpedColor = Color.Lerp(FirstColor, SecondColor, this.LerpValue);
        }
    }
}
