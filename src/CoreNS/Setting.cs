/*
 * Holds the game's adjustable match settings in one shared Instance. These cover round length and
 * count, an AI timer, AI difficulty levels, which of the four slots are human, and display names.
 * The constructor sets all defaults and starts every slot as a CPU, copying P1Name to P4Name from
 * the AI names. The four makePlayerNname methods return a signed-in gamer's gamertag for a slot,
 * falling back to the DP names.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace GameEngine.CoreNS
{
    sealed class Setting
    {
        #region CODE

        #region Singleton

        public static readonly Setting Instance = new Setting();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the Setting class.
        /// </summary>
        Setting()
        {
            // Starts at 0. It is a plain public field, so any code can change it directly without
            // going through a setter.
            playerSelectEntry = 0;

            IsTrialMode = false; // Toggle on or off the trial mode.

            // Both timers are in milliseconds: 5000 is 5 seconds, and 30000 gives a 30-second
            // round.
            AIInMilliseconds = 5000;
            RoundTimeInMilliseconds = 30000;
            NumberOfRound = 5;

            // PointEarnedPerRound has an internal setter, so only code in this assembly can change
            // the 10 points set here.
            PointEarnedPerRound = 10;

            DP1Name = "Player 1";
            DP2Name = "Player 2";
            DP3Name = "Player 3";
            DP4Name = "Player 4";

            AI1Name = "CPU Enzo";
            AI2Name = "CPU Drew";
            AI3Name = "CPU Heath";
            AI4Name = "CPU Jinder";    

            // Slot names start as the AI names, consistent with all four IsPlayerNHuman flags
            // being false below. Each assignment copies the current string reference, so assigning
            // a new AI1Name later does not change P1Name.
            P1Name = AI1Name;
            P2Name = AI2Name;
            P3Name = AI3Name;
            P4Name = AI4Name;

            // Difficulties descend by slot: 3, 3, 2, 1. No range is checked here or in the
            // setters, so any int is accepted.
            AI1Difficulty = 3;
            AI2Difficulty = 3;
            AI3Difficulty = 2;
            AI4Difficulty = 1;

            IsPlayer1Human = false;
            IsPlayer2Human = false;
            IsPlayer3Human = false;
            IsPlayer4Human = false;
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Starts from the DP1Name fallback and scans every signed-in gamer, replacing the fallback
        /// with the gamertag of a gamer on PlayerIndex.One. With the default DP1Name and no gamer
        /// on index One, it returns "Player 1". If more than one gamer matched, the last one
        /// enumerated would win.
        /// </summary>
        public string makePlayer1name()
        {
            string player1gamertag = DP1Name;
            foreach ( SignedInGamer gamer in Gamer.SignedInGamers )
            {
                if ( gamer.PlayerIndex == PlayerIndex.One )
                    player1gamertag = gamer.Gamertag;
            }
            return player1gamertag;
        }

        /// <summary>
        /// Same scan as makePlayer1name, for PlayerIndex.Two with DP2Name as the fallback. The four
        /// methods differ only in index and fallback.
        /// </summary>
        public string makePlayer2name()
        {
            string player2gamertag = DP2Name;
            foreach ( SignedInGamer gamer in Gamer.SignedInGamers )
            {
                if ( gamer.PlayerIndex == PlayerIndex.Two )
                    player2gamertag = gamer.Gamertag;
            }
            return player2gamertag;
        }

        public string makePlayer3name()
        {
            string player3gamertag = DP3Name;
            foreach ( SignedInGamer gamer in Gamer.SignedInGamers )
            {
                if ( gamer.PlayerIndex == PlayerIndex.Three )
                    player3gamertag = gamer.Gamertag;
            }
            return player3gamertag;
        }

        public string makePlayer4name()
        {
            string player4gamertag = DP4Name;
            foreach ( SignedInGamer gamer in Gamer.SignedInGamers )
            {
                if ( gamer.PlayerIndex == PlayerIndex.Four )
                    player4gamertag = gamer.Gamertag;
            }
            return player4gamertag;
        }

        #endregion

        #endregion

        #region MEMBERS

        #region AI difficulties

        public int AI1Difficulty { get; set; }
        public int AI2Difficulty { get; set; }
        public int AI3Difficulty { get; set; }
        public int AI4Difficulty { get; set; }

        #endregion

        #region Human player activation

        public bool IsPlayer1Human { get; set; }
        public bool IsPlayer2Human { get; set; }
        public bool IsPlayer3Human { get; set; }
        public bool IsPlayer4Human { get; set; }

        #endregion

        #region Timers

        public int RoundTimeInMilliseconds { get; set; }
        public int AIInMilliseconds { get; set; }

        #endregion

        #region Number of rounds setting

        public int NumberOfRound { get; set; }

        #endregion

        #region Player names

        public string DP1Name { get; set; }
        public string DP2Name { get; set; }
        public string DP3Name { get; set; }
        public string DP4Name { get; set; }
        public string P1Name { get; set; }
        public string P2Name { get; set; }
        public string P3Name { get; set; }
        public string P4Name { get; set; }
        public string AI1Name { get; set; }
        public string AI2Name { get; set; }
        public string AI3Name { get; set; }
        public string AI4Name { get; set; }

        public int playerSelectEntry;

        #endregion

        #region Trial mode setting

        /// <summary>
        /// Defaults to false in the constructor, and the public setter lets any code change it
        /// after construction.
        /// </summary>
        public bool IsTrialMode { get; set; }

        #endregion

        #region Point Earned Per Round

        public int PointEarnedPerRound { get; internal set; }
        #endregion        

        #endregion
    }
}
