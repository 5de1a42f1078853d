/*
 * Draws one round of a four-player choice game and mirrors the GameCore registered in CoreM under
 * CoreKey. Initialize builds the timer and per-player name texts, LoadContent fetches frames and
 * blank images from SpriteFTY, and EnterTransitionInState fills those images and captions from the
 * core's CurrentRound. On going active the screen queues a message to activate the core, and each
 * later update copies the core's countdown and choice flags into text scale and color. On leaving
 * transition-out it queues a loading screen aimed at the main menu, deleting the core, or at the
 * score screen, depending on core.goToMain.
 */
namespace GameEngine.ScreenNS
{
    using CoreNS;
    using ContentNS;
    using FTYNS;
    using InputNS;
    using LNS;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;
    using MsgNS;
    using RendererNS;
    
    class GameScreen : Screen
    {
        /// <summary>
        /// This is the key used to look up the core in CoreM.
        /// </summary>
        public string CoreKey = "GameCore";
        /// <summary>
        /// Drawn last in DrawActiveState, and only while the core's isPopupActive is true.
        /// </summary>
        private SimpleSprite popup { get; set; }
        private SimpleSprite Background { get; set; }
        
        // Buttons
        private SimpleSprite FrameA { get; set; }
        private SimpleSprite FrameB { get; set; }
        private SimpleSprite FrameX { get; set; }
        private SimpleSprite FrameY { get; set; }
        /// <summary>
        /// Start as blank sprites at their frame's position; EnterTransitionInState gives them the
        /// current round's textures.
        /// </summary>
        private SimpleSprite ImageA { get; set; }
        private SimpleSprite ImageB { get; set; }
        private SimpleSprite ImageX { get; set; }
        private SimpleSprite ImageY { get; set; }
        /// <summary>
        /// Captions under each image; empty until EnterTransitionInState sets them to the round's
        /// image names and recenters them under the image.
        /// </summary>
        private Text ImageAName { get; set; }
        private Text ImageBName { get; set; }
        private Text ImageXName { get; set; }
        private Text ImageYName { get; set; }
          
        
        // Texts
        private Text TimeLeft { get; set; }
        /// <summary>
        /// Set to the round length when the screen transitions in, then overwritten on every active
        /// update from the core timer.
        /// </summary>
        private Text RemainingTimeInSeconds { get; set; }
        private Text PlayersChoice { get; set; }        
        /// <summary>
        /// Name texts whose scale and color show each player's choice state; see UpdateActiveState.
        /// </summary>
        private Text Player1Choosed { get; set; }
        private Text Player2Choosed { get; set; }
        private Text Player3Choosed { get; set; }
        private Text Player4Choosed { get; set; }

        /// <summary>
        /// Nothing is built here; texts are created in Initialize and sprites in LoadContent, so
        /// both must run before the screen is drawn.
        /// </summary>
        public GameScreen()
        {
            
        }

        public override void Initialize()
        {
            Color gray = Color.Gray;
            Color black = Color.Black;
            float zeroVerticalOffset = 15;
            // Top of the choice list: on a 720 px tall viewport it is 720 × 0.75 − 40 = 500, and
            // the four names follow at 530, 560, 590 and 620.
            float Yposition = ScreenM.Viewport.Height * 0.75f - 40;
            float offset = 100;
            base.Initialize();

            this.AfterTransitionOut= ScreenAfterTransitionOut.Delete;
            this.TimeLeft = new Text();
            this.TimeLeft.String = "Time Left:";
            this.TimeLeft.Font = FontL.Instance.Arial30;
            // The position is computed after String and Font are assigned, so Width and Height
            // come from the configured text. Vertically the text is centered then raised 115 px
            // (15 + 100); horizontally it is centered then moved 10 px right.
            this.TimeLeft.Position = new Vector2(ScreenM.Viewport.Width/2-TimeLeft.Width / 2+10, ScreenM.Viewport.Height / 2 - TimeLeft.Height / 2 - zeroVerticalOffset-offset);
            this.TimeLeft.Color = Color.WhiteSmoke;
            this.RemainingTimeInSeconds = new Text();
            // The placeholder is only used to center the counter; its position is never
            // recomputed, so later values grow rightward from this spot.
            this.RemainingTimeInSeconds.String = "00";
            this.RemainingTimeInSeconds.Font = FontL.Instance.Arial30;
            // Net vertical shift is +15 − 100 + 20 = −65 px from center, against −115 px for the
            // Time Left label.
            this.RemainingTimeInSeconds.Position = new Vector2(ScreenM.Viewport.Width / 2 - RemainingTimeInSeconds.Width / 2 + 20, ScreenM.Viewport.Height / 2 - RemainingTimeInSeconds.Height / 2 + zeroVerticalOffset - offset+20);
            this.RemainingTimeInSeconds.Color = Color.AliceBlue;

            this.PlayersChoice = new Text();
            this.PlayersChoice.String = "Choice made:";
            this.PlayersChoice.Font = FontL.Instance.Arial20;
            this.PlayersChoice.Position = new Vector2(ScreenM.Viewport.Width / 2 - PlayersChoice.Width / 2, Yposition);
            this.PlayersChoice.Color = gray;

            this.Player1Choosed = new Text();
            this.Player1Choosed.String = Setting.Instance.P1Name;
            this.Player1Choosed.Font = FontL.Instance.Arial20;
            // Each name sits 30 px below the line before; players 2 to 4 reuse player 1's X, so
            // they line up on its left edge instead of each centering on its own width.
            this.Player1Choosed.Position = new Vector2(ScreenM.Viewport.Width / 2 - Player1Choosed.Width / 2, PlayersChoice.Position.Y + 30);
            this.Player1Choosed.Color = black;
            this.Player2Choosed = new Text();
            this.Player2Choosed.String = Setting.Instance.P2Name;
            this.Player2Choosed.Font = FontL.Instance.Arial20;
            this.Player2Choosed.Position = new Vector2(Player1Choosed.Position.X, Player1Choosed.Position.Y + 30);
            this.Player2Choosed.Color = black;
            this.Player3Choosed = new Text();
            this.Player3Choosed.String = Setting.Instance.P3Name;
            this.Player3Choosed.Font = FontL.Instance.Arial20;
            this.Player3Choosed.Position = new Vector2(Player2Choosed.Position.X, Player2Choosed.Position.Y + 30);
            this.Player3Choosed.Color = black;
            this.Player4Choosed = new Text();
            this.Player4Choosed.String = Setting.Instance.P4Name;
            this.Player4Choosed.Font = FontL.Instance.Arial20;
            this.Player4Choosed.Position = new Vector2(Player3Choosed.Position.X, Player3Choosed.Position.Y + 30);
            this.Player4Choosed.Color = black;

            this.Key = "GameScreen";
        }

        public override void LoadContent()
        {
            this.popup = SpriteFTY.Instance.Popup();  

            this.Background = SpriteFTY.Instance.GameScreenBackground();
            this.FrameA = SpriteFTY.Instance.FrameA();
            this.FrameB = SpriteFTY.Instance.FrameB();
            this.FrameX = SpriteFTY.Instance.FrameX();
            this.FrameY = SpriteFTY.Instance.FrameY();
            // Each blank image starts at its frame's bounding-rectangle position, so image and
            // frame share the same origin.
            this.ImageA = SpriteFTY.Instance.BlankImageFrame(this.FrameA.BoundingRectangle.Position);
            this.ImageB = SpriteFTY.Instance.BlankImageFrame(this.FrameB.BoundingRectangle.Position);
            this.ImageX = SpriteFTY.Instance.BlankImageFrame(this.FrameX.BoundingRectangle.Position);
            this.ImageY = SpriteFTY.Instance.BlankImageFrame(this.FrameY.BoundingRectangle.Position);
            this.ImageAName = new Text();
            this.ImageAName.Color = Color.White;
            this.ImageAName.Font = FontL.Instance.Arial20;
            this.ImageAName.String = "";
            // X here comes from half the frame width and the still empty caption;
            // EnterTransitionInState recomputes it from the image's left edge once the caption
            // text is set. Y is the frame's bottom edge, placing the caption below the frame.
            this.ImageAName.Position = new Vector2(this.FrameA.BoundingRectangle.HalfWidth-this.ImageAName.HalfWidth,this.FrameA.BoundingRectangle.BoundingRectangle.Bottom);
            this.ImageBName = new Text();
            this.ImageBName.Color = Color.White;
            this.ImageBName.Font = FontL.Instance.Arial20;
            this.ImageBName.String = "";
            this.ImageBName.Position = new Vector2(this.FrameB.BoundingRectangle.HalfWidth - this.ImageBName.HalfWidth, this.FrameB.BoundingRectangle.BoundingRectangle.Bottom);
            this.ImageXName = new Text();
            this.ImageXName.Color = Color.White;
            this.ImageXName.Font = FontL.Instance.Arial20;
            this.ImageXName.String = "";
            this.ImageXName.Position = new Vector2(this.FrameX.BoundingRectangle.HalfWidth - this.ImageXName.HalfWidth, this.FrameX.BoundingRectangle.BoundingRectangle.Bottom);
            this.ImageYName = new Text();
            this.ImageYName.Color = Color.White;
            this.ImageYName.Font = FontL.Instance.Arial20;
            this.ImageYName.String = "";
            this.ImageYName.Position = new Vector2(this.FrameY.BoundingRectangle.HalfWidth - this.ImageYName.HalfWidth, this.FrameY.BoundingRectangle.BoundingRectangle.Bottom);


        }

        #region Active States

        public override void EnterActiveState()
        {
            base.EnterActiveState();
            // Activates the core named CoreKey through the message queue as the screen goes
            // active.
            MsgChangeCoreS msgGSPlaying = new MsgChangeCoreS(CoreKey, CoreActiveS.Instance, 0); //set core active
            TriggerM.Instance.AddMsg(msgGSPlaying);
        }
        public override void UpdateActiveState()
        {
            // The core is looked up on every update; if the entry under CoreKey is not a GameCore
            // the cast throws InvalidCastException.
            GameCore core = (GameCore)CoreM.Instance.GetCore(CoreKey);
            // ScaleMax is the enlarged size a name jumps to while that player's didChose flag is
            // true; the flag checks below set it again on every update the flag stays true.
            const float ScaleMax = 1.2f;

            // Timer
            this.RemainingTimeInSeconds.String = core.Timer.RemainingTimeToWaitSeconds.ToString();

            // PlayersChoice
            if (core.player1didChose == true) Player1Choosed.scale = ScaleMax;
            if (core.player2didChose == true) Player2Choosed.scale = ScaleMax;
            if (core.player3didChose == true) Player3Choosed.scale = ScaleMax;
            if (core.player4didChose == true) Player4Choosed.scale = ScaleMax;

            // A choice other than Nothing gives the name its player color and shrinks it by 0.01
            // per update, clamped at 1. These checks run after the didChose checks, so on an
            // update where the flag is still true the name ends at 1.19; with the flag false, 20
            // updates take 1.2 down to 1.
            if (core.Player1Choice != Choice.Nothing)
            {
                Player1Choosed.Color = Color.Red;
                Player1Choosed.scale = Player1Choosed.scale - 0.01f;
                if (Player1Choosed.scale < 1) Player1Choosed.scale = 1;
            }
            if (core.Player2Choice != Choice.Nothing)
            {
                Player2Choosed.Color = Color.Blue;
                // Color.Blue (0, 0, 255) becomes (50, 50, 255); the int Color constructor clamps
                // each channel to 0–255. The color is reset to Blue first, so it does not brighten
                // further on later updates.
                Player2Choosed.Color = new Color(Player2Choosed.Color.R + 50, Player2Choosed.Color.G+50, Player2Choosed.Color.B);
                Player2Choosed.scale = Player2Choosed.scale - 0.01f;
                if (Player2Choosed.scale < 1) Player2Choosed.scale = 1;
            }
            if (core.Player3Choice != Choice.Nothing)
            {
                Player3Choosed.Color = Color.Green;
                Player3Choosed.scale = Player3Choosed.scale - 0.01f;
                if (Player3Choosed.scale < 1) Player3Choosed.scale = 1;
            }
            if (core.Player4Choice != Choice.Nothing)
            {
               Player4Choosed.Color = Color.LightYellow;
                Player4Choosed.scale = Player4Choosed.scale - 0.01f;
                if (Player4Choosed.scale < 1) Player4Choosed.scale = 1;
            }

        }
        /// <summary>
        /// Images are submitted before their frames and the popup after every other item, so with
        /// drawing in call order the frames lie over the images and the popup over the whole
        /// screen.
        /// </summary>
        public override void DrawActiveState()
        {
            // Background
             Renderer.Instance.Draw(this.Background);
            // Image frames
            Renderer.Instance.Draw(this.ImageA);
            Renderer.Instance.Draw(this.ImageB);
            Renderer.Instance.Draw(this.ImageX);
            Renderer.Instance.Draw(this.ImageY);            
            // Frames
            Renderer.Instance.Draw(this.FrameA);
            Renderer.Instance.Draw(this.FrameB);
            Renderer.Instance.Draw(this.FrameX);
            Renderer.Instance.Draw(this.FrameY);
            // Player's choice
            Renderer.Instance.Draw(this.RemainingTimeInSeconds);
            Renderer.Instance.Draw(this.TimeLeft);
            Renderer.Instance.Draw(this.PlayersChoice);
            Renderer.Instance.Draw(this.Player1Choosed);
            Renderer.Instance.Draw(this.Player2Choosed);
            Renderer.Instance.Draw(this.Player3Choosed);
            Renderer.Instance.Draw(this.Player4Choosed);
            // Image names
            Renderer.Instance.Draw(this.ImageAName);
            Renderer.Instance.Draw(this.ImageBName);
            Renderer.Instance.Draw(this.ImageXName);
            Renderer.Instance.Draw(this.ImageYName);
           
            // The core is fetched again at draw time so the popup follows isPopupActive as it
            // stands for this frame.
            GameCore core = (GameCore)CoreM.Instance.GetCore(CoreKey);
            if (core.isPopupActive) Renderer.Instance.Draw(this.popup);

                      
         }
        public override void ExitActiveState()
        {
            base.ExitActiveState();
        }
        #endregion
        #region Inactive States
        /// <summary>
        /// These inactive-state overrides, like the transition overrides other than
        /// EnterTransitionInState and ExitTransitionOutState, only call the Screen base versions.
        /// </summary>
        public override void EnterInactiveState()
        {
            base.EnterInactiveState();
        }
        public override void UpdateInactiveState()
        {
            base.UpdateInactiveState();
        }

        public override void DrawInactiveState()
        {
            base.DrawInactiveState();
        }
        public override void ExitInactiveState()
        {
            base.ExitInactiveState();
        }
        #endregion
        #region TransitionIn States
        public override void EnterTransitionInState()
        {
            // Round data is applied before base.EnterTransitionInState, so images and captions are
            // already set when the base transition begins.
            GameCore core = (GameCore)CoreM.Instance.GetCore(CoreKey);

            // Each image name in CurrentRound serves both as the ContentP key for its texture and,
            // below, as its caption text.
            this.ImageA.Appearance.Texture = ContentP.Instance.GameSprite(core.CurrentRound.ImageA);
            this.ImageB.Appearance.Texture = ContentP.Instance.GameSprite(core.CurrentRound.ImageB);
            this.ImageX.Appearance.Texture = ContentP.Instance.GameSprite(core.CurrentRound.ImageX);
            this.ImageY.Appearance.Texture = ContentP.Instance.GameSprite(core.CurrentRound.ImageY);

            this.ImageAName.String = core.CurrentRound.ImageA;
            // Centers the caption under its image: image X + half image width − half caption
            // width; an image at X 100 and 200 wide with an 80 px caption gives 100 + 100 − 40 =
            // 160. Y stays at the frame's bottom edge.
            this.ImageAName.Position = new Vector2(this.ImageA.BoundingRectangle.X+this.ImageA.BoundingRectangle.HalfWidth - this.ImageAName.HalfWidth, this.FrameA.BoundingRectangle.BoundingRectangle.Bottom);
            this.ImageBName.String = core.CurrentRound.ImageB;
            this.ImageBName.Position = new Vector2(this.ImageB.BoundingRectangle.X + this.ImageB.BoundingRectangle.HalfWidth - this.ImageBName.HalfWidth, this.FrameB.BoundingRectangle.BoundingRectangle.Bottom);
            this.ImageXName.String = core.CurrentRound.ImageX;
            this.ImageXName.Position = new Vector2(this.ImageX.BoundingRectangle.X + this.ImageX.BoundingRectangle.HalfWidth - this.ImageXName.HalfWidth, this.FrameX.BoundingRectangle.BoundingRectangle.Bottom);
            this.ImageYName.String = core.CurrentRound.ImageY;
            this.ImageYName.Position = new Vector2(this.ImageY.BoundingRectangle.X + this.ImageY.BoundingRectangle.HalfWidth - this.ImageYName.HalfWidth, this.FrameY.BoundingRectangle.BoundingRectangle.Bottom);
            // Shows the configured round length in seconds, for example 30000 ms as 30, until
            // UpdateActiveState starts copying the core timer.
            this.RemainingTimeInSeconds.String = (Setting.Instance.RoundTimeInMilliseconds / 1000).ToString();

            base.EnterTransitionInState();
 
        }  
        public override void UpdateTransitionInState()
        {
            base.UpdateTransitionInState();
        }
        public override void DrawTransitionInState()
        {
            base.DrawTransitionInState();
        }
        public override void ExitTransitionInState()
        {
            base.ExitTransitionInState();
        }
        #endregion
        #region TransitionOut States
        public override void EnterTransitionOutState()
        {
            base.EnterTransitionOutState();
        }        
        public override void UpdateTransitionOutState()
        {
            base.UpdateTransitionOutState();
        }
        public override void DrawTransitionOutState()
        {
            base.DrawTransitionOutState();
        }
        public override void ExitTransitionOutState()
        {
            // core.goToMain picks the destination: both branches queue a LoadingScreen and set
            // ScreenM's NextScreenToShow with the ScreenTransitionInS state, naming either
            // MainMenuScreen or ScoreScreen.
            GameCore core = (GameCore)CoreM.Instance.GetCore(CoreKey);
            if (core.goToMain == true)
            {

                MsgAddScreen msg = new MsgAddScreen(ScreenFTY.Instance.LoadingScreen(), 0);
                TriggerM.Instance.AddMsg(msg);
                ScreenM.Instance.NextScreenToShow = "MainMenuScreen";
                ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;
                // Only the main-menu branch queues deletion of the core; on the score branch the
                // core stays registered in CoreM under CoreKey.
                MsgDeleteCore msgDelCore = new MsgDeleteCore(CoreKey, 0);
                TriggerM.Instance.AddMsg(msgDelCore);
            }
            else
            {

                var msg = new MsgAddScreen(ScreenFTY.Instance.LoadingScreen(), 0);
                TriggerM.Instance.AddMsg(msg);
                ScreenM.Instance.NextScreenToShow = "ScoreScreen";
                ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;
            }

            // The base exit runs after the next screen is set and the messages are queued.
            base.ExitTransitionOutState();
        }
        #endregion
    }
}
