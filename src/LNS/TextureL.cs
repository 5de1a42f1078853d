/*
 * Loads a fixed set of 2D textures once and holds them for the rest of the program through a
 * single shared instance. The private constructor runs LoadContent, which requests each asset by
 * name from ContentP.Instance. It uses Sprite for general images, BackgroundSprite for screen
 * backgrounds, MenuSprite for the arrows and GameSprite for the frames, and stores the results
 * behind properties with internal setters. Because loading happens while the type initializes,
 * ContentP must be usable before anything touches TextureL.Instance.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameEngine.ContentNS;

namespace GameEngine.LNS
{
    internal sealed class TextureL
    {

        /// <summary>
        /// Backing fields filled by LoadContent through the property setters; each holds what the
        /// content provider returned for its asset name.
        /// </summary>
        private Texture2D blank;
        private Texture2D cursor;
        private Texture2D cercle;
        private Texture2D rectangle;
        private Texture2D logoAuraDivertissement;
        private Texture2D logoAuraEntertainment;
        private Texture2D logoDradaNex;
        private Texture2D gameScreenBackground;
        private Texture2D loadingScreenBackground;
        private Texture2D mainMenuScreenBackground;
        private Texture2D newGameSettingScreenBackground;
        private Texture2D scoreScreenBackground;
        private Texture2D resultScreenBackground;
        private Texture2D roundScreenBackground;
        private Texture2D arrowLeft;
        private Texture2D arrowRight;
        private Texture2D frameA;
        private Texture2D frameB;
        private Texture2D frameX;
        private Texture2D frameY;

        /// <summary>
        /// Created by the static field initializer during type initialization, no later than the
        /// first read of Instance, so all loading happens then. An exception thrown while loading
        /// surfaces as a TypeInitializationException and leaves the type unusable afterwards.
        /// </summary>
        public static readonly TextureL Instance = new TextureL();

        /// <summary>
        /// Each property pairs a public getter with an internal setter, so code in this assembly
        /// can swap a texture while other callers only read it.
        /// </summary>
        public Texture2D Blank
        {
            get { return blank; }
            internal set { blank = value; }
        }

        public Texture2D Cursor
        {
            get { return cursor; }
            internal set { cursor = value; }
        }

        public Texture2D Cercle
        {
            get { return cercle; }
            internal set { cercle = value; }
        }

        public Texture2D Rectangle
        {
            get { return rectangle; }
            internal set { rectangle = value; }
        }

        public Texture2D LogoAuraDivertissement
        {
            get { return logoAuraDivertissement; }
            internal set { logoAuraDivertissement = value; }
        }

        public Texture2D LogoAuraEntertainment
        {
            get { return logoAuraEntertainment; }
            internal set { logoAuraEntertainment = value; }
        }

        public Texture2D LogoDradaNex
        {
            get { return logoDradaNex; }
            internal set { logoDradaNex = value; }
        }

        public Texture2D GameScreenBackground
        {
            get { return gameScreenBackground; }
            internal set { gameScreenBackground = value; }
        }

        public Texture2D LoadingScreenBackground
        {
            get { return loadingScreenBackground; }
            internal set { loadingScreenBackground = value; }
        }

        public Texture2D MainMenuScreenBackground
        {
            get { return mainMenuScreenBackground; }
            internal set { mainMenuScreenBackground = value; }
        }

        public Texture2D NewGameSettingScreenBackground
        {
            get { return newGameSettingScreenBackground; }
            internal set { newGameSettingScreenBackground = value; }
        }

        public Texture2D ScoreScreenBackground
        {
            get { return scoreScreenBackground; }
            internal set { scoreScreenBackground = value; }
        }

        public Texture2D ResultScreenBackground
        {
            get { return resultScreenBackground; }
            internal set { resultScreenBackground = value; }
        }

        public Texture2D RoundScreenBackground
        {
            get { return roundScreenBackground; }
            internal set { roundScreenBackground = value; }
        }

        public Texture2D ArrowLeft
        {
            get { return arrowLeft; }
            internal set { arrowLeft = value; }
        }

        public Texture2D ArrowRight
        {
            get { return arrowRight; }
            internal set { arrowRight = value; }
        }

        public Texture2D FrameA
        {
            get { return frameA; }
            internal set { frameA = value; }
        }

        public Texture2D FrameB
        {
            get { return frameB; }
            internal set { frameB = value; }
        }

        public Texture2D FrameX
        {
            get { return frameX; }
            internal set { frameX = value; }
        }

        public Texture2D FrameY
        {
            get { return frameY; }
            internal set { frameY = value; }
        }

        /// <summary>
        /// Private, so Instance is the sole object and loading runs once.
        /// </summary>
        private TextureL()
        {
            LoadContent();
        }

        /// <summary>
        /// Each assignment is independent of the others; no result feeds a later call.
        /// </summary>
        private void LoadContent()
        {
            // Asset names are passed to the provider unchanged, spaces included.
            Blank = ContentP.Instance.Sprite("Blank");
            Cursor = ContentP.Instance.Sprite("Cursor");
            Cercle = ContentP.Instance.Sprite("Cercle");
            Rectangle = ContentP.Instance.Sprite("Rectangle");
            LogoAuraDivertissement = ContentP.Instance.Sprite("Logo Aura Divertissement");
            LogoAuraEntertainment = ContentP.Instance.Sprite("Logo Aura Entertainment");
            LogoDradaNex = ContentP.Instance.Sprite("Logo DradaNex");
            // Backgrounds go through BackgroundSprite instead of Sprite; the chosen method is the
            // only difference between categories here.
            GameScreenBackground = ContentP.Instance.BackgroundSprite("GameScreen Background");
            LoadingScreenBackground = ContentP.Instance.BackgroundSprite("LoadingScreen Background");
            MainMenuScreenBackground = ContentP.Instance.BackgroundSprite("MainMenuScreen Background");
            ScoreScreenBackground = ContentP.Instance.BackgroundSprite("ScoreScreen Background");
            ResultScreenBackground = ContentP.Instance.BackgroundSprite("ResultScreen Background");
            RoundScreenBackground = ContentP.Instance.BackgroundSprite("RoundScreen Background");
            // Menu arrows use MenuSprite.
            ArrowLeft = ContentP.Instance.MenuSprite("Arrow Left");
            ArrowRight = ContentP.Instance.MenuSprite("Arrow Right");
            // The four frame textures use GameSprite.
            FrameA = ContentP.Instance.GameSprite("Frame A");
            FrameB = ContentP.Instance.GameSprite("Frame B");
            FrameX = ContentP.Instance.GameSprite("Frame X");
            FrameY = ContentP.Instance.GameSprite("Frame Y");
        }

    }
}
