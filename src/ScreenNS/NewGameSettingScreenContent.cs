/*
 * Builds and lays out every sprite and text shown on the new-game settings screen, getting each
 * element from the SpriteFTY, TextFTY and LerpingColorFTY singletons when the object is
 * constructed. Positions are chained: value texts are placed 20 pixels to the right of their
 * label's top-right corner, and later items are measured from items placed before them, so the
 * order of assignments in LoadContent matters. Blank texts come from TextFTY.Instance.Empty() and
 * get their string and position set here. The arrow sprite is placed against the set line, and
 * selectedColor blends between two menu-select colors.
 */
using Microsoft.Xna.Framework;
using GameEngine.ContentNS;
using GameEngine.InputNS;
using GameEngine.RendererNS;
using GameEngine.FTYNS;

namespace GameEngine.ScreenNS
{ 
    public class NewGameSettingScreenContent
    {
        public ContentNS.SimpleSprite Background{get; internal set;}
        /// <summary>
        /// Blends between MenuSelect1 and MenuSelect2 from LerpingColorFTY, as set up at the end of
        /// LoadContent.
        /// </summary>
        public LerpingColor selectedColor;

        public ContentNS.SimpleSprite LeftArrow{get; internal set;}
        public ContentNS.SimpleSprite RightArrow{get; internal set;}
        public ContentNS.SimpleSprite YBuy{get; internal set;}

        public ContentNS.Text NewGameOptionsLine{get; internal set;}
        public ContentNS.Text PlayerLine{get; internal set;}
        public ContentNS.Text P1Name{get; internal set;}
        public ContentNS.Text P2Name{get; internal set;}
        public ContentNS.Text P3Name{get; internal set;}
        public ContentNS.Text P4Name{get; internal set;}
        public ContentNS.Text P1Control{get; internal set;}
        public ContentNS.Text P2Control{get; internal set;}
        public ContentNS.Text P3Control{get; internal set;}
        public ContentNS.Text P4Control{get; internal set;}

        public ContentNS.Text PressStart{get; internal set;}
        public ContentNS.Text ToJoin{get; internal set;}
        public ContentNS.Text RoundTimeLine{get; internal set;}
        public ContentNS.Text NumberOfRoundLine{get; internal set;}
        public ContentNS.Text StartLine{get; internal set;}
        public ContentNS.Text Seconds{get; internal set;}
        public ContentNS.Text RoundTime{get; internal set;}
        public ContentNS.Text NumberOfRound{get; internal set;}
        public ContentNS.Text SetLine {get; internal set;}
        public ContentNS.Text Set {get; internal set;}
        public ContentNS.Text setNumberOfRound1 {get; internal set;}
        public ContentNS.Text setNumberOfRound2 {get; internal set;}
        public ContentNS.Text setNumberOfRound3 {get; internal set;}

        public NewGameSettingScreenContent()
        {
            // All content is loaded in the constructor, so every property is filled as soon as the
            // object exists.
            LoadContent();
        }
        private void LoadContent()
        {
            Background = SpriteFTY.Instance.NewGameSettingScreenBackground();

            NewGameOptionsLine = TextFTY.Instance.NewGameSettingScreen_NewGameOptionLine();
                        
            P1Name = TextFTY.Instance.NewGameSettingScreen_PlayerName1();
            P2Name = TextFTY.Instance.NewGameSettingScreen_PlayerName2();
            P3Name = TextFTY.Instance.NewGameSettingScreen_PlayerName3();
            P4Name = TextFTY.Instance.NewGameSettingScreen_PlayerName4();
            P1Control = TextFTY.Instance.NewGameSettingScreen_PlayerControl1();
            P2Control = TextFTY.Instance.NewGameSettingScreen_PlayerControl2();
            P3Control = TextFTY.Instance.NewGameSettingScreen_PlayerControl3();
            P4Control = TextFTY.Instance.NewGameSettingScreen_PlayerControl4();

            PlayerLine = TextFTY.Instance.NewGameSettingScreen_PlayerLine();
            PressStart = TextFTY.Instance.NewGameSettingScreen_PressStart();
            ToJoin = TextFTY.Instance.NewGameSettingScreen_ToJoin();

            SetLine = TextFTY.Instance.NewGameSettingScreen_SetLine();
            RoundTimeLine = TextFTY.Instance.NewGameSettingScreen_RoundTimeLine();
            NumberOfRoundLine = TextFTY.Instance.NewGameSettingScreen_NumberOfRoundLine();
            StartLine = TextFTY.Instance.NewGameSettingScreen_StartLine();
            RoundTime = TextFTY.Instance.Empty();
            NumberOfRound = TextFTY.Instance.Empty();
            Seconds = TextFTY.Instance.Empty();
            // Seconds gets its label now but is positioned only after RoundTime has its
            // placeholder string.
            Seconds.String = "seconds";
            Set = TextFTY.Instance.Empty();
            // Placed 20 pixels past SetLine's top-right corner and on the same row, so SetLine
            // must already be loaded.
            Set.Position = new Vector2(SetLine.TopRightPosition.X+20f, SetLine.TopRightPosition.Y);
            setNumberOfRound1 = TextFTY.Instance.Empty();
            setNumberOfRound2 = TextFTY.Instance.Empty();
            setNumberOfRound3 = TextFTY.Instance.Empty();
            // All three set pieces start at the same point, 10 pixels past the right edge of Set
            // computed from its position and Width.
            setNumberOfRound1.Position = new Vector2(Set.Position.X+Set.Width + 10f, Set.Position.Y);
            setNumberOfRound1.String = "(";
            setNumberOfRound2.Position = new Vector2(Set.Position.X+Set.Width + 10f, Set.Position.Y);
            setNumberOfRound2.String = "000";
            setNumberOfRound3.Position = new Vector2(Set.Position.X+Set.Width + 10f, Set.Position.Y);
            setNumberOfRound3.String = " rounds)";


        RoundTime.Position = new Vector2(RoundTimeLine.TopRightPosition.X+20f, RoundTimeLine.TopRightPosition.Y);
            // The "000" placeholder gives RoundTime a width, so Seconds on the next line lands 20
            // pixels past a three-character value rather than past an empty string.
            RoundTime.String = "000";
        Seconds.Position = new Vector2(RoundTime.TopRightPosition.X+20f, RoundTime.TopRightPosition.Y);
        NumberOfRound.Position = new Vector2(NumberOfRoundLine.TopRightPosition.X+20f, NumberOfRoundLine.TopRightPosition.Y);

        LeftArrow = SpriteFTY.Instance.ArrowLeft();
        RightArrow = SpriteFTY.Instance.ArrowRight();
        // Puts the arrow's right edge against SetLine's left edge; with SetLine at (300, 400) and
        // a 32-pixel-wide arrow, the arrow goes to (268, 362), the Y being lifted 38 pixels.
        RightArrow.BoundingRectangle.X = (int)(SetLine.Position.X - RightArrow.BoundingRectangle.Width);
        RightArrow.BoundingRectangle.Y = (int)SetLine.Position.Y - 38;

                                    // LeftArrow keeps whatever position the factory gave it; only
                                    // RightArrow is moved above.
                                    selectedColor = LerpingColorFTY.Instance.Default(LerpingColorFTY.Instance.MenuSelect1, LerpingColorFTY.Instance.MenuSelect2);

        YBuy = SpriteFTY.Instance.YBuy();

    }
    }
}
