/*
 * Builds preset Text objects for the round, new-game setting, score, final score and continue
 * screens; each method returns a new Text with colour, font, position and string set. Positions
 * are either fixed pixel numbers or offsets from ScreenM's low-resolution bounds and middle
 * position. Offsets built in the constructor are computed once, while those built inside a method
 * are computed on each call. Player names and Human/AI labels are read from Setting on each call,
 * so they follow the current settings. Score-screen player, point and plus texts are left at the
 * origin, and the caller must place them.
 */
using System;
using GameEngine.ContentNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.FTYNS
{
    /// <summary>
    /// Singleton
    /// </summary>
    sealed class TextFTY
    {
        /// <summary>
        /// Singleton instance
        /// </summary>
        public readonly static TextFTY Instance = new TextFTY();

        Vector2 DefaultPosition { get; set; }
        /// <summary>
        /// Colour used by Empty; the other methods set their own colours.
        /// </summary>
        Color DefaultColor { get; set; }

        /// <summary>
        /// One colour shared by the continue-style lines at the bottom right of the screen.
        /// </summary>
        Color BottomRightColor { get; set; }

        /// <summary>
        /// Anchor for the score list: the heading sits on it, and each place row sits 60 pixels to
        /// the right and 60 pixels further down per rank.
        /// </summary>
        Vector2 ScoreScreen_ScorePosition { get; set; }
        SpriteFont ScoreScreen_Font { get; set; }
        Color ScoreScreen_Color { get; set; }

        /// <summary>
        /// Anchor for the new-game options menu. The option lines sit 60, 120, 180 and 240 pixels
        /// below it, and the title sits 220 above it and 60 to the left.
        /// </summary>
        Vector2 NewGameSettingScreenMenuPosition { get; set; }
        public Color NewGameSettingDefaultColor { get; set; }

        /// <summary>
        /// Runs when the static Instance is created, so ScreenM's bounds and FontL must already
        /// hold their values by then; the anchors stored here do not follow later changes to the
        /// screen bounds.
        /// </summary>
        private TextFTY()
        {
            DefaultPosition = new Vector2(GameEngine.ScreenNS.ScreenM.LowResolutionScreenBounds.Center.X, GameEngine.ScreenNS.ScreenM.LowResolutionScreenBounds.Center.Y);
            DefaultColor = Color.White;


            NewGameSettingDefaultColor = Color.White;


            BottomRightColor = Color.White;

            // With the bounds at X 0, Y 0, the menu anchor is (400, 290).
            NewGameSettingScreenMenuPosition = new Vector2(GameEngine.ScreenNS.ScreenM.LowResolutionScreenBounds.X + 400, GameEngine.ScreenNS.ScreenM.LowResolutionScreenBounds.Y + 290);

            ScoreScreen_Color = Color.White;
            ScoreScreen_Font = LNS.FontL.Instance.Arial20;

            // The anchor is 240 pixels left of the screen middle and 200 above it; for a middle of
            // (640, 360) it is (400, 160).
            ScoreScreen_ScorePosition = new Vector2(GameEngine.ScreenNS.ScreenM.MiddleScreenPosition.X - 240, GameEngine.ScreenNS.ScreenM.MiddleScreenPosition.Y - 200);
        }




        /// <summary>
        /// The string starts empty and the caller fills in the round number. The position is the
        /// screen middle itself, with no shift by width, unlike RoundScreen_Round.
        /// </summary>
        public Text RoundScreen_CurrentRound()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial80");
            text.Position = new Vector2(GameEngine.ScreenNS.ScreenM.MiddleScreenPosition.X, GameEngine.ScreenNS.ScreenM.MiddleScreenPosition.Y);
            text.String = "";
            return text;
        }
        public Text RoundScreen_Round()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial80");
            text.String = "Round";
            // Width is read after Font and String are assigned, and half of it is taken off the
            // middle X. For example, a width of 300 at middle X 640 gives X 490. The word also
            // sits 100 pixels above the round number.
            text.Position = new Vector2(GameEngine.ScreenNS.ScreenM.MiddleScreenPosition.X - text.Width / 2f, GameEngine.ScreenNS.ScreenM.MiddleScreenPosition.Y - 100);
            return text;
        }


        public Text NewGameSettingScreen_NewGameOptionLine()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial40");
            // 60 pixels left of and 220 above the menu anchor; with the anchor at (400, 290) the
            // title lands at (340, 70).
            text.Position = new Vector2(NewGameSettingScreenMenuPosition.X - 60, NewGameSettingScreenMenuPosition.Y - 220);
            text.String = "New Game Options: ";
            return text;
        }

        /// <summary>
        /// From here to NewGameSettingScreen_ToJoin the positions are fixed pixel numbers, so they
        /// do not move with the menu anchor or the screen bounds.
        /// </summary>
        public Text NewGameSettingScreen_PlayerLine()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial30");
            text.Position = new Vector2(270, 180);
            text.String = "Players: ";
            return text;
        }

        public Text NewGameSettingScreen_PlayerName1()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            // All four name slots share Y 285 (230 + 50 + 5) and step right across the screen, one
            // slot per player; the name is read from Setting on each call.
            text.Position = new Vector2(455 + 10, 230 + 50 + 5);
            text.String = CoreNS.Setting.Instance.P1Name;
            return text;
        }
        public Text NewGameSettingScreen_PlayerName2()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            text.Position = new Vector2(600, 230 + 50 + 5);
            text.String = CoreNS.Setting.Instance.P2Name;
            return text;
        }
        public Text NewGameSettingScreen_PlayerName3()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            text.Position = new Vector2(740, 230 + 50 + 5);
            text.String = CoreNS.Setting.Instance.P3Name;
            return text;
        }
        public Text NewGameSettingScreen_PlayerName4()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            text.Position = new Vector2(880, 230 + 50 + 5);
            text.String = CoreNS.Setting.Instance.P4Name;
            return text;

        }

        /// <summary>
        /// Each player's label uses two X values, so "AI" starts further right than "Human" in the
        /// same slot; player 1 uses 477 for Human and 499 for AI.
        /// </summary>
        public Text NewGameSettingScreen_PlayerControl1()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            if (CoreNS.Setting.Instance.IsPlayer1Human)
            {
                text.Position = new Vector2(477, 155);
                text.String = "Human";
            }
            else
            {
                text.Position = new Vector2(499, 155);
                text.String = "AI";
            }
            return text;
        }

        /// <summary>
        /// Same pattern as player 1, with X 615 for Human and 638 for AI; players 3 and 4 use
        /// 760/783 and 905/925, all at Y 155.
        /// </summary>
        public Text NewGameSettingScreen_PlayerControl2()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            if (CoreNS.Setting.Instance.IsPlayer2Human)
            {
                text.Position = new Vector2(615, 155);
                text.String = "Human";
            }
            else
            {
                text.Position = new Vector2(638, 155);
                text.String = "AI";
            }
            return text;
        }
        public Text NewGameSettingScreen_PlayerControl3()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            if (CoreNS.Setting.Instance.IsPlayer3Human)
            {
                text.String = "Human";
                text.Position = new Vector2(760, 155);
            }
            else
            {

                text.String = "AI";
                text.Position = new Vector2(783, 155);
            }
            return text;
        }
        public Text NewGameSettingScreen_PlayerControl4()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            if (CoreNS.Setting.Instance.IsPlayer4Human)
            {
                text.Position = new Vector2(905, 155);
                text.String = "Human";
            }
            else
            {
                text.Position = new Vector2(925, 155);
                text.String = "AI";
            }
            return text;
        }

        /// <summary>
        /// Together with NewGameSettingScreen_ToJoin this forms a two-line prompt, one line at Y
        /// 235 and the other at Y 260.
        /// </summary>
        public Text NewGameSettingScreen_PressStart()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            text.Position = new Vector2(290, 235);
            text.String = "Press start";
            return text;
        }
        public Text NewGameSettingScreen_ToJoin()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial15");
            text.Position = new Vector2(311, 260);
            text.String = "to join!";
            return text;
        }


        /// <summary>
        /// The option lines are spaced 60 pixels apart below the menu anchor: Set at +60, round
        /// time at +120, round count at +180 and Start Game at +240. All of them share the anchor's
        /// X.
        /// </summary>
        public Text NewGameSettingScreen_SetLine()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial20");
            text.Position = new Vector2(NewGameSettingScreenMenuPosition.X, NewGameSettingScreenMenuPosition.Y + 60);
            text.String = "Set: ";
            return text;
        }
        public Text NewGameSettingScreen_RoundTimeLine()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial20");
            text.Position = new Vector2(NewGameSettingScreenMenuPosition.X, NewGameSettingScreenMenuPosition.Y + 120);
            text.String = "Time for each round: ";
            return text;
        }
        public Text NewGameSettingScreen_NumberOfRoundLine()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial20");
            text.Position = new Vector2(NewGameSettingScreenMenuPosition.X, NewGameSettingScreenMenuPosition.Y + 180);
            text.String = "Number of round: ";
            return text;
        }

        /// <summary>
        /// This is the only option line that uses the Arial20B font.
        /// </summary>
        public Text NewGameSettingScreen_StartLine()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = ContentP.Instance.Font("Arial20B");
            text.Position = new Vector2(NewGameSettingScreenMenuPosition.X, NewGameSettingScreenMenuPosition.Y + 240);
            text.String = "Start Game";
            return text;
        }

        /// <summary>
        /// The font is taken straight from FontL, and the colour is fixed white rather than a
        /// stored colour.
        /// </summary>
        public Text GameScreen_LTRT()
        {
            Text text = new Text();
            text.Color = Color.White;
            text.Font = LNS.FontL.Instance.Arial20;
            text.Position = new Vector2(200, 400);
            text.String = "Hold Left Trigger (LT) and Right Trigger (RT) to finish.";
            return text;
        }

        /// <summary>
        /// The heading sits on the score anchor itself in Arial40; the place rows start 60 pixels
        /// lower.
        /// </summary>
        public Text ScoreScreen_Score()
        {
            Text text = new Text();
            text.Color = NewGameSettingDefaultColor;
            text.Font = LNS.FontL.Instance.Arial40;
            text.Position = ScoreScreen_ScorePosition;
            text.String = "Score:";
            return text;
        }
        /// <summary>
        /// Place labels step 60 pixels down per rank and sit 60 pixels right of the anchor. With
        /// the anchor at (400, 160), first is at (460, 220) and fourth is at (460, 400).
        /// </summary>
        public Text ScoreScreen_First()
        {
            Text text = new Text();
            text.Color = ScoreScreen_Color;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2(ScoreScreen_ScorePosition.X + 60, ScoreScreen_ScorePosition.Y + 60);
            text.String = "1st: ";
            return text;
        }

        public Text ScoreScreen_Scecond()
        {
            Text text = new Text();
            text.Color = ScoreScreen_Color;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2(ScoreScreen_ScorePosition.X + 60, ScoreScreen_ScorePosition.Y + 120);
            text.String = "2nd: ";
            return text;
        }
        public Text ScoreScreen_Third()
        {
            Text text = new Text();
            text.Color = ScoreScreen_Color;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2(ScoreScreen_ScorePosition.X + 60, ScoreScreen_ScorePosition.Y + 180);
            text.String = "3rd: ";
            return text;
        }
        public Text ScoreScreen_Fourth()
        {
            Text text = new Text();
            text.Color = ScoreScreen_Color;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2(ScoreScreen_ScorePosition.X + 60, ScoreScreen_ScorePosition.Y + 240);
            text.String = "4th: ";
            return text;
        }
        /// <summary>
        /// The player labels are red, adjusted blue, green and light yellow for players one to
        /// four. The name from Setting gets ": " appended, and the position is left at zero for the
        /// caller.
        /// </summary>
        public Text ScoreScreen_PlayerOne()
        {
            Text text = new Text();
            text.Color = Color.Red;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2();
            text.String = CoreNS.Setting.Instance.P1Name + ": ";
            return text;
        }
        public Text ScoreScreen_PlayerTwo()
        {
            Text text = new Text();
            text.Color = Color.Blue;
            // Adds 50 to the red and green of pure blue (0, 0, 255), giving (50, 50, 255), a
            // lighter blue. Color's int constructor clamps each channel to 0–255.
            text.Color = new Color(text.Color.R + 50, text.Color.G + 50, text.Color.B);

            text.Font = ScoreScreen_Font;
            text.Position = new Vector2();
            text.String = CoreNS.Setting.Instance.P2Name + ": ";
            return text;
        }
        public Text ScoreScreen_PlayerThree()
        {
            Text text = new Text();
            text.Color = Color.Green;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2();
            text.String = CoreNS.Setting.Instance.P3Name + ": ";
            return text;
        }
        public Text ScoreScreen_PlayerFour()
        {
            Text text = new Text();
            text.Color = Color.LightYellow;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2();
            text.String = CoreNS.Setting.Instance.P4Name + ": ";
            return text;
        }


        /// <summary>
        /// The string is empty; the caller writes the score number into it and places it.
        /// </summary>
        public Text ScoreScreen_ScorePoint()
        {
            Text text = new Text();
            text.Color = ScoreScreen_Color;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2();
            text.String = "";
            return text;
        }
        public Text ScoreScreen_Points()
        {
            Text text = new Text();
            text.Color = ScoreScreen_Color;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2();
            text.String = "points";
            return text;
        }
        /// <summary>
        /// Plain white, unlike the stored score colour used by the neighbouring point texts.
        /// </summary>
        public Text ScoreScreen_Plus()
        {
            Text text = new Text();
            text.Color = Color.White;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2();
            text.String = " + ";
            return text;
        }


        /// <summary>
        /// Sits 200 pixels right of and 240 pixels below the screen middle, the same spot as
        /// ContinueLine; the newline splits the message into two lines.
        /// </summary>
        public Text ScoreScreen_ContinueMessage()
        {
            Text text = new Text();
            text.Color = BottomRightColor;
            text.Font = ContentP.Instance.Font("Arial20");
            text.Position = new Vector2(ScreenNS.ScreenM.MiddleScreenPosition.X + 200, ScreenNS.ScreenM.MiddleScreenPosition.Y + 240);
            text.String = "Get ready for the next round\n" + "Press any key to continue";
            return text;
        }


        public Text ContinueLine()
        {
            Text text = new Text();
            text.Color = BottomRightColor;
            text.Font = ContentP.Instance.Font("Arial20");
            text.Position = new Vector2(ScreenNS.ScreenM.MiddleScreenPosition.X + 200, ScreenNS.ScreenM.MiddleScreenPosition.Y + 240);
            text.String = "Press start to continue";
            return text;
        }
        /// <summary>
        /// 60 pixels lower than ContinueLine, at middle Y + 300; the text and colour are the same.
        /// </summary>
        public Text CreditContinueLine()
        {
            Text text = new Text();
            text.Color = BottomRightColor;
            text.Font = ContentP.Instance.Font("Arial20");
            text.Position = new Vector2(ScreenNS.ScreenM.MiddleScreenPosition.X + 200, ScreenNS.ScreenM.MiddleScreenPosition.Y + 300);
            text.String = "Press start to continue";
            return text;
        }



        public Text FinalScoreScreen_With()
        {
            Text text = new Text();
            text.Color = ScoreScreen_Color;
            text.Font = ScoreScreen_Font;
            // Shares its starting point with ScoreScreen_First and FinalScoreScreen_Points, so the
            // caller places these pieces relative to each other.
            text.Position = new Vector2(ScoreScreen_ScorePosition.X + 60, ScoreScreen_ScorePosition.Y + 60);
            text.String = "with ";
            return text;
        }

        /// <summary>
        /// This is the only method here that takes its string from the caller; the text is black
        /// Arial20B at the fixed point (170, 130).
        /// </summary>
        public Text FinalScoreScreen_PlayerWin(string name)
        {
            Text text = new Text();
            text.Color = Color.Black;
            text.Font = LNS.FontL.Instance.Arial20B;
            text.Position = new Vector2(170, 130);
            text.String = name;
            return text;
        }


        public Text FinalScoreScreen_Points()
        {
            Text text = new Text();
            text.Color = ScoreScreen_Color;
            text.Font = ScoreScreen_Font;
            text.Position = new Vector2(ScoreScreen_ScorePosition.X + 60, ScoreScreen_ScorePosition.Y + 60);
            text.String = " points";
            return text;
        }

        /// <summary>
        /// A blank text at the origin, in DefaultColor and the Arial20 font.
        /// </summary>
        public Text Empty()
        {
            Text text = new Text();
            text.Color = DefaultColor;
            text.Font = ContentP.Instance.Font("Arial20");
            text.Position = new Vector2();
            text.String = "";
            return text;
        }
    }
}
