/*
 * Builds ready-to-draw sprites and game cores through two single-instance factories. Each
 * SpriteFTY call returns a new SimpleSprite with a texture, a tint and a bounding rectangle; the
 * texture is either looked up by name through ContentP or taken from a TextureL property.
 * Backgrounds fill ScreenM.Viewport, frames and the logo are placed from the center of
 * ScreenM.LowResolutionScreenBounds, and frame images are offset from a frame's position. CoreFTY
 * creates each screen's core, and only the intro core comes back initialized with its content
 * loaded.
 */
namespace GameEngine.FTYNS
{
    using GameEngine.ContentNS;
    using GameEngine.CoreNS;
    using GameEngine.GeomNS;
    using GameEngine.LNS;
    using GameEngine.ScreenNS;
    using Microsoft.Xna.Framework;

    internal sealed class SpriteFTY
    {
        public Color DefaultColor { get; internal set; }
        public Color DefaultSelectedColor { get; internal set; }
        public Color DefaultUnselectedColor { get; internal set; }
        /// <summary>
        /// Horizontal gap between the screen center and the near edge of each frame, plus the
        /// vertical spacing used for the upper and lower frame rows; changing it moves all four
        /// frames.
        /// </summary>
        public Point FrameDistanceFromCenter { get; internal set; }
        /// <summary>
        /// Added to a frame's position to place the image inside it; for example, a frame at (350,
        /// 360) puts its image at (440, 412).
        /// </summary>
        public Point OffsetFrameImage { get; internal set; }
        /// <summary>
        /// Fixed size of the placeholder from BlankImageFrame; ImageA uses its texture's own size
        /// instead.
        /// </summary>
        private Point GameImageSize { get; set; }

        private SpriteFTY()
        {
            this.DefaultColor = Color.White;
            this.DefaultSelectedColor = Color.Goldenrod;
            this.DefaultUnselectedColor = Color.White;
            this.FrameDistanceFromCenter = new Point(90, 30);
            this.OffsetFrameImage = new Point(90, 52);
            this.GameImageSize = new Point(200, 200);
        }

        /// <summary>
        /// The private constructor means the defaults above are set once on this shared instance,
        /// yet other classes in the assembly can still change them through the internal setters.
        /// </summary>
        public static readonly SpriteFTY Instance = new SpriteFTY();

        public SimpleSprite Blank()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.Sprite("Blank");
            // Color.Transparent has zero alpha, so the blank texture is fully see-through.
            s.Appearance.Color = Color.Transparent;
            // Sized to the texture and placed at the origin, unlike BlankBackground, which covers
            // the viewport.
            s.BoundingRectangle = new ExtendedRectangle(0, 0, s.Appearance.Texture.Width, s.Appearance.Texture.Height);
            return s;
        }

        public SimpleSprite BlankBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.Sprite("Blank");
            s.Appearance.Color = Color.Transparent;
            // The rectangle copies the viewport's position as well as its size, so the sprite
            // follows a viewport that does not start at (0, 0).
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite Popup()
        {
            SimpleSprite s = new SimpleSprite();
            // Full-viewport popup image loaded by name through ContentP's background lookup rather
            // than from a TextureL property.
            s.Appearance.Texture = ContentP.Instance.BackgroundSprite("popup");
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite HowToPlay02()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.BackgroundSprite("HowToPlayScreen02 Background");
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        /// <summary>
        /// Gives a white 200 by 200 box at the same spot ImageA would use for the given frame
        /// position.
        /// </summary>
        public SimpleSprite BlankImageFrame(Point FramePosition)
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.Sprite("Blank");
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(FramePosition.X + this.OffsetFrameImage.X, FramePosition.Y + this.OffsetFrameImage.Y, this.GameImageSize.X, this.GameImageSize.Y);

            return s;
        }

        public SimpleSprite LoadingScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            // Background textures come from two sources, TextureL properties for some screens and
            // ContentP name lookups for others; either way the sprite fills the viewport.
            s.Appearance.Texture = TextureL.Instance.LoadingScreenBackground;
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite MainMenuScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.MainMenuScreenBackground;
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite MainMenuScreenBackgroundWithPromotion()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.BackgroundSprite("MainMenuScreen Background 02");
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite NewGameSettingScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.BackgroundSprite("NewGameSettingScreen Background");
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite HowToPlayScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.BackgroundSprite("HowToPlayScreen Background");
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite GameScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.GameScreenBackground;
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite RoundScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.RoundScreenBackground;
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite ScoreScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.ScoreScreenBackground;
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite CreditScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.BackgroundSprite("CreditScreen Background");
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite ResultScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.ResultScreenBackground;
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite FinalScoreScreenBackground()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.BackgroundSprite("FinalScoreScreen Background");
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(ScreenM.Viewport.X, ScreenM.Viewport.Y, ScreenM.Viewport.Width, ScreenM.Viewport.Height);
            return s;
        }

        public SimpleSprite LogoDradaNex()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.LogoDradaNex;
            s.Appearance.Color = Color.White;
            // Centers the logo using integer halving: a 300 by 100 texture with a center of (640,
            // 360) gets a top-left of (490, 310), and an odd size rounds the half down.
            s.BoundingRectangle = new ExtendedRectangle(
                ScreenM.LowResolutionScreenBounds.Center.X - (s.Appearance.Texture.Width / 2),
                ScreenM.LowResolutionScreenBounds.Center.Y - (s.Appearance.Texture.Height / 2),
                s.Appearance.Texture.Width,
                s.Appearance.Texture.Height);
            return s;
        }

        public SimpleSprite FrameA()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.FrameA;
            s.Appearance.Color = Color.White;
            // Puts the frame's right edge FrameDistanceFromCenter.X left of center; the added Y
            // and the minus 30 cancel with the default 30, so the top sits at center height; width
            // 200 and center (640, 360) give (350, 360).
            s.BoundingRectangle = new ExtendedRectangle(
                ScreenM.LowResolutionScreenBounds.Center.X - s.Appearance.Texture.Width - this.FrameDistanceFromCenter.X,
                ScreenM.LowResolutionScreenBounds.Center.Y + this.FrameDistanceFromCenter.Y - 30,
                s.Appearance.Texture.Width,
                s.Appearance.Texture.Height);
            return s;
        }

        public SimpleSprite FrameB()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.FrameB;
            s.Appearance.Color = Color.White;
            // Mirror of FrameA: the left edge sits FrameDistanceFromCenter.X right of center, so
            // with the defaults the two frames are 180 pixels apart and share a top at center
            // height.
            s.BoundingRectangle = new ExtendedRectangle(
                ScreenM.LowResolutionScreenBounds.Center.X + this.FrameDistanceFromCenter.X,
                ScreenM.LowResolutionScreenBounds.Center.Y + this.FrameDistanceFromCenter.Y - 30,
                s.Appearance.Texture.Width,
                s.Appearance.Texture.Height);
            return s;
        }

        public SimpleSprite FrameX()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.FrameX;
            s.Appearance.Color = Color.White;
            // Upper-left frame whose bottom edge ends FrameDistanceFromCenter.Y plus 15 above
            // center; a 200-high texture with center y 360 gets a top of 360 - 200 - 30 - 15 =
            // 115.
            s.BoundingRectangle = new ExtendedRectangle(
                ScreenM.LowResolutionScreenBounds.Center.X - s.Appearance.Texture.Width - this.FrameDistanceFromCenter.X,
                ScreenM.LowResolutionScreenBounds.Center.Y - s.Appearance.Texture.Height - this.FrameDistanceFromCenter.Y - 15,
                s.Appearance.Texture.Width,
                s.Appearance.Texture.Height);
            return s;
        }

        public SimpleSprite FrameY()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.FrameY;
            s.Appearance.Color = Color.White;
            // Shares FrameB's left edge and FrameX's vertical formula, so when the frame textures
            // have one size, the four frames form a two-by-two grid around the center.
            s.BoundingRectangle = new ExtendedRectangle(
                ScreenM.LowResolutionScreenBounds.Center.X + this.FrameDistanceFromCenter.X,
                ScreenM.LowResolutionScreenBounds.Center.Y - s.Appearance.Texture.Height - this.FrameDistanceFromCenter.Y - 15,
                s.Appearance.Texture.Width,
                s.Appearance.Texture.Height);
            return s;
        }

        public SimpleSprite ImageA(Point FramePosition)
        {
            SimpleSprite s = new SimpleSprite();
            // Uses the Cercle texture at its own size, offset from the frame position by
            // OffsetFrameImage just as BlankImageFrame is.
            s.Appearance.Texture = TextureL.Instance.Cercle;
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(FramePosition.X + this.OffsetFrameImage.X, FramePosition.Y + this.OffsetFrameImage.Y, s.Appearance.Texture.Width, s.Appearance.Texture.Height);
            return s;
        }

        public SimpleSprite ArrowLeft()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.ArrowLeft;
            s.Appearance.Color = Color.White;
            // Arrows start at (0, 0) sized to their texture; nothing here positions them on
            // screen.
            s.BoundingRectangle = new ExtendedRectangle(0, 0, s.Appearance.Texture.Width, s.Appearance.Texture.Height);
            return s;
        }

        public SimpleSprite ArrowRight()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = TextureL.Instance.ArrowRight;
            s.Appearance.Color = Color.White;
            s.BoundingRectangle = new ExtendedRectangle(0, 0, s.Appearance.Texture.Width, s.Appearance.Texture.Height);
            return s;
        }

        public SimpleSprite YBuy()
        {
            SimpleSprite s = new SimpleSprite();
            s.Appearance.Texture = ContentP.Instance.Sprite("Buy");
            s.Appearance.Color = Color.White;
            // Anchored 120 pixels from the left edge and two texture heights minus 50 above the
            // bottom: a bottom of 720 and a 60-high texture give a top of 720 - 120 + 50 = 650.
            s.BoundingRectangle = new ExtendedRectangle(
                ScreenM.LowResolutionScreenBounds.Left + 120,
                ScreenM.LowResolutionScreenBounds.Bottom - (2 * s.Appearance.Texture.Height) + 50,
                s.Appearance.Texture.Width,
                s.Appearance.Texture.Height);
            return s;
        }
    }

    internal sealed class CoreFTY
    {
        /// <summary>
        /// Holds no state, and every method returns a newly created core.
        /// </summary>
        public static readonly CoreFTY Instance = new CoreFTY();

        private CoreFTY()
        {
        }

        /// <summary>
        /// The only method here that calls Initialize and then LoadContent before returning, so the
        /// intro core can be updated at once.
        /// </summary>
        public IntroCore IntroCore()
        {
            IntroCore c = new IntroCore();
            c.Initialize();
            c.LoadContent();
            return c;
        }

        /// <summary>
        /// Returned without Initialize, so TitleMenu stays the empty MenuInteractiveText from the
        /// constructor until Initialize runs.
        /// </summary>
        public MainMenuCore MainMenuCore()
        {
            return new MainMenuCore();
        }

        public CreditCore CreditCore()
        {
            return new CreditCore();
        }

        public NewGameSettingCore NewGameSettingCore()
        {
            return new NewGameSettingCore();
        }

        public HowToPlayCore HowToPlayCore()
        {
            return new HowToPlayCore();
        }

        public RoundCore RoundCore()
        {
            return new RoundCore();
        }

        /// <summary>
        /// The set passed in goes straight to the GameCore constructor; like every core here except
        /// the intro core, it is not initialized.
        /// </summary>
        public GameCore GameCore(ContentNS.Set set)
        {
            return new GameCore(set);
        }

        public ResultCore ResultCore()
        {
            return new ResultCore();
        }

        public ScoreCore ScoreCore()
        {
            return new ScoreCore();
        }

        public FinalScoreCore FinalScoreCore()
        {
            return new FinalScoreCore();
        }
    }
}
