/*
 * Holds three songs, which are loaded through ContentP by asset name when Instance is first
 * created. The properties stay settable, so other code can swap a song after loading.
 */
using Microsoft.Xna.Framework;
using GameEngine.MsgNS;
using GameEngine.LNS;
using Microsoft.Xna.Framework.Media;
using GameEngine.ContentNS;

namespace GameEngine.LNS
{
    internal sealed class SongL
    {
        #region Fields

        public static readonly SongL Instance = new SongL();

        #endregion Fields

        #region Properties

        public Song IntroSong { get; set; }
        public Song EndingSong { get; set; }
        public Song Silence { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The constructor is private, so the content loads only once, when Instance is
        /// initialised.
        /// </summary>
        private SongL()
        {
            LoadContent();
        }

        #endregion Constructors

        #region Methods

        private void LoadContent()
        {
            IntroSong = ContentP.Instance.Song("StartGuessing_Intro");
            EndingSong = ContentP.Instance.Song("EndGuessing_Utro");
            Silence = ContentP.Instance.Song("Silence");
        }

        #endregion Methods
    }
}
