/*
 * Runs the title menu each frame. Initialize records the earlier trial flag, refreshes that flag
 * from the Guide and builds the title menu. UpdateActiveState then pauses or resumes music as the
 * Guide opens and closes, and swaps in the full-version menu once trial mode ends. It then updates
 * the menu and, while in trial, lets a player start a purchase with Y.
 */
namespace GameEngine.CoreNS
{
    using GameEngine.ContentNS;
    using GameEngine.FTYNS;
    using GameEngine.InputNS;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Media;
    using System;

    public class MainMenuCore : Core
    {
        /// <summary>
        /// Holds the Guide visibility seen on the last update, so music is paused or resumed only
        /// on the frame that visibility changes, not on every frame.
        /// </summary>
        public bool wasGuidePreviouslyVisible;
        private bool wasInTrial;
        public MenuInteractiveText TitleMenu { get; set; }

        public MainMenuCore()
        {
            this.Key = "MainMenuCore";
            this.TitleMenu = new MenuInteractiveText();
        }

        public override void Initialize()
        {
            this.wasGuidePreviouslyVisible = false;
            // Read before the next line overwrites it, so a switch from trial to full version is
            // caught by the first update.
            this.wasInTrial = Setting.Instance.IsTrialMode;
            Setting.Instance.IsTrialMode = Guide.IsTrialMode;

            this.TitleMenu = MenuFTY.Instance.TitleMenu();
        }

        public override void LoadContent()
        {
        }

        public override void Destructor()
        {
            this.TitleMenu = null;
        }

        public override void UpdateActiveState()
        {
            if (Guide.IsVisible && !this.wasGuidePreviouslyVisible)
            {
                MediaPlayer.Pause();
                this.wasGuidePreviouslyVisible = true;
            }
            else if (!Guide.IsVisible && this.wasGuidePreviouslyVisible)
            {
                this.wasGuidePreviouslyVisible = false;
                MediaPlayer.Resume();
            }

            if (!Setting.Instance.IsTrialMode && this.wasInTrial)
            {
                this.TitleMenu = MenuFTY.Instance.TitleMenuNormal();
                this.wasInTrial = false;
            }

            this.TitleMenu.Update();
            
            // Players are checked in order from one to four, and only the first with Y pressed
            // raises the buy event in a given frame.
            if (Setting.Instance.IsTrialMode)
            {
                if (PlayerOneInput.Y.IsPressed())
                {
                    MenuFTY.Instance.buyingPlayer = Microsoft.Xna.Framework.PlayerIndex.One;
                    MenuFTY.Instance.BuyEvent(this, EventArgs.Empty);
                }
                else if (PlayerTwoInput.Y.IsPressed())
                {
                    MenuFTY.Instance.buyingPlayer = Microsoft.Xna.Framework.PlayerIndex.Two;
                    MenuFTY.Instance.BuyEvent(this, EventArgs.Empty);
                }
                else if (PlayerThreeInput.Y.IsPressed())
                {
                    MenuFTY.Instance.buyingPlayer = Microsoft.Xna.Framework.PlayerIndex.Three;
                    MenuFTY.Instance.BuyEvent(this, EventArgs.Empty);
                }
                else if (PlayerFourInput.Y.IsPressed())
                {
                    MenuFTY.Instance.buyingPlayer = Microsoft.Xna.Framework.PlayerIndex.Four;
                    MenuFTY.Instance.BuyEvent(this, EventArgs.Empty);
                }
            }
        }
    }
}
