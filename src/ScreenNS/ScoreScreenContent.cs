/*
 * Builds the layout of a four-player score screen in one pass when the object is constructed. It
 * pulls a background, a line color, a font and many text objects from shared factory singletons.
 * It reads each player's rank and score from the game core, which it looks up by name. Each
 * player's row is anchored at the rank label matching that player's rank. The score, Points, plus
 * and earned-points texts are then chained rightward, each taking the previous item's position and
 * width. The layout steps must run in order, because each one reads positions and widths that the
 * step before has just set.
 */
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.FTYNS;
using GameEngine.LNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.ScreenNS
{
    internal class ScoreScreenContent
    {
        public SimpleSprite Background { get; set; }

        public Color LineColor { get; set; }

        public SpriteFont Font { get; set; }

        public Text Score { get; set; }

        /// <summary>
        /// First through Fourth act as row anchors: every player's row is placed relative to one of
        /// these four labels, so moving one moves the whole row of whoever holds that rank.
        /// </summary>
        public Text First { get; set; }

        public Text Second { get; set; }

        public Text Third { get; set; }

        public Text Fourth { get; set; }
        /// <summary>
        /// The player name texts are not placed at fixed spots; their position depends on the rank
        /// reported by the game core.
        /// </summary>
        public Text PlayerOne { get; set; }
        public Text PlayerTwo { get; set; }
        public Text PlayerThree { get; set; }
        public Text PlayerFour { get; set; }

        public Text ContinueMessage { get; set; }

        public Text Player1Score { get; set; }
        public Text Player2Score { get; set; }
        public Text Player3Score { get; set; }
        public Text Player4Score { get; set; }

        public Text Points1 { get; set; }
        public Text Points2 { get; set; }
        public Text Points3 { get; set; }
        public Text Points4 { get; set; }

        public Text Plus1 { get; set; }
        public Text Plus2 { get; set; }
        public Text Plus3 { get; set; }
        public Text Plus4 { get; set; }

        /// <summary>
        /// These start from the factory's Empty text, and this class only positions them at the end
        /// of each row, never assigning their String.
        /// </summary>
        public Text PointsEarned1 { get; set; }
        public Text PointsEarned2 { get; set; }
        public Text PointsEarned3 { get; set; }
        public Text PointsEarned4 { get; set; }




        /// <summary>
        /// All loading and layout happen here, so the positions and score strings reflect the game
        /// core at construction time; the class has no method that refreshes them later.
        /// </summary>
        public ScoreScreenContent()
        {
            LoadContent();
        }

        private void LoadContent()
        {
            Background = SpriteFTY.Instance.ScoreScreenBackground();
            LineColor = Color.Blue;
            Font = FontL.Instance.Arial40;

            Score = TextFTY.Instance.ScoreScreen_Score();
            First = TextFTY.Instance.ScoreScreen_First();
            Second = TextFTY.Instance.ScoreScreen_Scecond();
            Third = TextFTY.Instance.ScoreScreen_Third();
            Fourth = TextFTY.Instance.ScoreScreen_Fourth();
            PlayerOne = TextFTY.Instance.ScoreScreen_PlayerOne();
            PlayerTwo = TextFTY.Instance.ScoreScreen_PlayerTwo();
            PlayerThree = TextFTY.Instance.ScoreScreen_PlayerThree();
            PlayerFour = TextFTY.Instance.ScoreScreen_PlayerFour();

            // Each player's score gets its own factory call because each row needs an independent
            // position. If the factory returned one shared instance, the later position
            // assignments would overwrite the earlier ones.
            Player1Score = TextFTY.Instance.ScoreScreen_ScorePoint();
            Player2Score = TextFTY.Instance.ScoreScreen_ScorePoint();
            Player3Score = TextFTY.Instance.ScoreScreen_ScorePoint();
            Player4Score = TextFTY.Instance.ScoreScreen_ScorePoint();

            Points1 = TextFTY.Instance.ScoreScreen_Points();
            Points2 = TextFTY.Instance.ScoreScreen_Points();
            Points3 = TextFTY.Instance.ScoreScreen_Points();
            Points4 = TextFTY.Instance.ScoreScreen_Points();

            Plus1 = TextFTY.Instance.ScoreScreen_Plus();
            Plus2 = TextFTY.Instance.ScoreScreen_Plus();
            Plus3 = TextFTY.Instance.ScoreScreen_Plus();
            Plus4 = TextFTY.Instance.ScoreScreen_Plus();

            PointsEarned1 = TextFTY.Instance.Empty();
            PointsEarned2 = TextFTY.Instance.Empty();
            PointsEarned3 = TextFTY.Instance.Empty();
            PointsEarned4 = TextFTY.Instance.Empty();

            // The order matters: score texts are placed from the player name positions, and the
            // Points, plus and earned texts are placed from the score positions. Running these
            // calls in another order would read positions that have not been set yet.
            SetPlayersPosition();
            SetScorePoints();
            SetPoints();

            // This text is created after the layout and is not repositioned here, so it keeps
            // whatever position the factory gives it.
            ContinueMessage = TextFTY.Instance.ContinueLine();
        }


        private void SetPlayersPosition()
        {
            // The explicit cast throws InvalidCastException if the core registered under this name
            // is some other type.
            GameCore core = (GameCore)CoreM.Instance.GetCore("GameCore");

            int onePos, twoPos, threePos, fourPos;  
            onePos = core.GetPlayerOneRank();
            twoPos = core.GetPlayerTwoRank();
            threePos = core.GetPlayerThreeRank();
            fourPos = core.GetPlayerFourRank();


            // Ranks 1 to 4 select the matching row. Any other value, such as 0, 5 or a negative
            // number, falls to the default and lands on the fourth row. If two players report the
            // same rank, their names are drawn at the same spot and overlap.
            switch (onePos)
            {
                case 1:
                    // The name starts exactly at the rank label's right edge, with no gap, on the
                    // same Y. For example, First at (100, 200) with width 80 puts PlayerOne at
                    // (180, 200).
                    PlayerOne.Position = new Vector2(First.Position.X + First.Width, First.Position.Y);
                    break;
                case 2:
                    PlayerOne.Position = new Vector2(Second.Position.X + Second.Width, Second.Position.Y);
                    break;
                case 3:
                    PlayerOne.Position = new Vector2(Third.Position.X + Third.Width, Third.Position.Y);
                    break;
                case 4:
                    PlayerOne.Position = new Vector2(Fourth.Position.X + Fourth.Width, Fourth.Position.Y);
                    break;
                default:
                    PlayerOne.Position = new Vector2(Fourth.Position.X + Fourth.Width, Fourth.Position.Y);
                    break;
            }
            switch (twoPos)
            {
                case 1:
                    PlayerTwo.Position = new Vector2(First.Position.X + First.Width, First.Position.Y);
                    break;
                case 2:
                    PlayerTwo.Position = new Vector2(Second.Position.X + Second.Width, Second.Position.Y);
                    break;
                case 3:
                    PlayerTwo.Position = new Vector2(Third.Position.X + Third.Width, Third.Position.Y);
                    break;
                case 4:
                    PlayerTwo.Position = new Vector2(Fourth.Position.X + Fourth.Width, Fourth.Position.Y);
                    break;
                default:
                    PlayerTwo.Position = new Vector2(Fourth.Position.X + Fourth.Width, Fourth.Position.Y);
                    break;
            }

            switch (threePos)
            {
                case 1:
                    PlayerThree.Position = new Vector2(First.Position.X + First.Width, First.Position.Y);
                    break;
                case 2:
                    PlayerThree.Position = new Vector2(Second.Position.X + Second.Width, Second.Position.Y);
                    break;
                case 3:
                    PlayerThree.Position = new Vector2(Third.Position.X + Third.Width, Third.Position.Y);
                    break;
                case 4:
                    PlayerThree.Position = new Vector2(Fourth.Position.X + Fourth.Width, Fourth.Position.Y);
                    break;
                default:
                    PlayerThree.Position = new Vector2(Fourth.Position.X + Fourth.Width, Fourth.Position.Y);
                    break;
            }

            switch (fourPos)
            {
                case 1:
                    PlayerFour.Position = new Vector2(First.Position.X + First.Width, First.Position.Y);
                    break;
                case 2:
                    PlayerFour.Position = new Vector2(Second.Position.X + Second.Width, Second.Position.Y);
                    break;
                case 3:
                    PlayerFour.Position = new Vector2(Third.Position.X + Third.Width, Third.Position.Y);
                    break;
                case 4:
                    PlayerFour.Position = new Vector2(Fourth.Position.X + Fourth.Width, Fourth.Position.Y);
                    break;
                default:
                    PlayerFour.Position = new Vector2(Fourth.Position.X + Fourth.Width, Fourth.Position.Y);
                    break;
            }

        }

        private void SetScorePoints()
        {
            GameCore core = (GameCore)CoreM.Instance.GetCore("GameCore");
            // The score strings are assigned before the positions below and before SetPoints, so
            // any width that Text derives from its string already covers the real digits when the
            // next items are placed.
            Player1Score.String = core.PlayerOneScore.ToString();
            Player2Score.String = core.PlayerTwoScore.ToString();
            Player3Score.String = core.PlayerThreeScore.ToString();
            Player4Score.String = core.PlayerFourScore.ToString();
            // The score sits 20 units right of the name's right edge. Continuing the example,
            // PlayerOne at (180, 200) with width 150 puts Player1Score at (350, 200).
            Player1Score.Position = new Vector2(PlayerOne.Position.X + PlayerOne.Width + 20, PlayerOne.Position.Y);
            Player2Score.Position = new Vector2(PlayerTwo.Position.X + PlayerTwo.Width + 20, PlayerTwo.Position.Y);
            Player3Score.Position = new Vector2(PlayerThree.Position.X + PlayerThree.Width + 20, PlayerThree.Position.Y);
            Player4Score.Position = new Vector2(PlayerFour.Position.X + PlayerFour.Width + 20, PlayerFour.Position.Y);
        }

        private void SetPoints()
        {
            // Points follows each score with the same 20-unit gap. For a score at X 350 with width
            // 40, it lands at X 410.
            Points1.Position = new Vector2(Player1Score.Position.X + Player1Score.Width + 20, Player1Score.Position.Y);
            Points2.Position = new Vector2(Player2Score.Position.X + Player2Score.Width + 20, Player2Score.Position.Y);
            Points3.Position = new Vector2(Player3Score.Position.X + Player3Score.Width + 20, Player3Score.Position.Y);
            Points4.Position = new Vector2(Player4Score.Position.X + Player4Score.Width + 20, Player4Score.Position.Y);

            // The plus text touches the Points text with no gap, so the two read as one unit.
            Plus1.Position = new Vector2(Points1.Position.X + Points1.Width, Points1.Position.Y);
            Plus2.Position = new Vector2(Points2.Position.X + Points2.Width, Points2.Position.Y);
            Plus3.Position = new Vector2(Points3.Position.X + Points3.Width, Points3.Position.Y);
            Plus4.Position = new Vector2(Points4.Position.X + Points4.Width, Points4.Position.Y);

            // The earned-points text is placed flush after the plus sign. Its position is fixed
            // here, before it has any content, so text set into it later grows rightward from this
            // point.
            PointsEarned1.Position = new Vector2(Plus1.Position.X + Plus1.Width, Plus1.Position.Y);
            PointsEarned2.Position = new Vector2(Plus2.Position.X + Plus2.Width, Plus2.Position.Y);
            PointsEarned3.Position = new Vector2(Plus3.Position.X + Plus3.Width, Plus3.Position.Y);
            PointsEarned4.Position = new Vector2(Plus4.Position.X + Plus4.Width, Plus4.Position.Y);
        }

    }
}
