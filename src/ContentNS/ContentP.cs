/*
 * Singleton that loads game assets through the game's ContentManager. Each loader puts a fixed
 * subfolder in front of the given asset name and calls Load<T> for the matching type, so callers
 * pass only the bare name. For example, SoundEffect("Select") reads "Sounds/SoundEffects/Select"
 * under the Content root. The constructor sets that root, and it runs on first use of Instance, so
 * Game.Instance and its Content must exist by then.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameEngine.LNS;
using GameEngine.AudioNS;

namespace GameEngine.ContentNS
{ 
	//####################################
	#region public sealed class ContentP
	//####################################
	public sealed class ContentP
	{
        #region Data members

		/// <summary>
		/// Reference to Game.Instance.Content, so every asset loaded here shares that manager's
		/// cache and lifetime with the rest of the game.
		/// </summary>
		private ContentManager content;

		#endregion


        #region Properties

		private ContentManager Content
		{
            get { return content; }
 			set { content = value; }
		}

        #endregion


		private ContentP() //_begin constructor
		{
            // Setting the root makes all the relative paths below resolve under "Content"; this
            // changes the shared game ContentManager, not a private one.
            Game.Instance.Content.RootDirectory = "Content";
            this.Content = Game.Instance.Content;

		}// end constructor

        #region LoadContent()
        #endregion


		//####################################
		#region public Texture2D Animation(string animationName)
		//####################################
		public Texture2D Animation(string name)
		{
			string path = "Animations/";
			path += name;
            // Load throws if no asset of that name and type exists under Content/Animations.
            return Content.Load<Texture2D>(path);
		}//end Method 
		#endregion //_________End Animation()


		//####################################
		#region public Texture2D Sprite()
		//####################################
		public Texture2D BackgroundSprite(string name)
		{
			string path = "Sprites/Backgrounds/";
			path += name;
			
            // Backgrounds have their own subfolder, unlike Sprite, which reads directly from
            // "Sprites/".
            return Content.Load<Texture2D>(path);
		}//end Method 
		#endregion //_________End Sprite()

		//####################################
		#region public Effect Effect()
		//####################################
		public Effect Effect(string name)
		{
			string path = "Effect/";
			path += name;
			
            return Content.Load<Effect>(path);
		}//end Method 
		#endregion //_________End Effect()

		//####################################
		#region public SpriteFont Font()
		//####################################
		public SpriteFont Font(string name)
		{
			string path = "Fonts/";
			path += name;
            return Content.Load<SpriteFont>(path);
		}//end Method 
		#endregion //_________End Font()


        //####################################
		#region public SoundEffect GameSoundEffect( string name )
		//####################################
		/// <summary>
		///  For song use song function instead
		/// </summary>
		public SoundEffect GameSoundEffect(string name)
		{
			string path = "Sounds/GameSounds/";
			path += name;
			
            // Gameplay sounds are kept apart from the "Sounds/SoundEffects/" folder used by
            // SoundEffect.
            return Content.Load<SoundEffect>(path);
		}//end Method 
		#endregion //_________End GameSoundEffect()


		//####################################
		#region public Texture2D GameSprite()
		//####################################
		public Texture2D GameSprite(string name)
		{
			string path = "Sprites/GameSprites/";
			path += name;	
            return Content.Load<Texture2D>(path);
		}//end Method 
		#endregion //_________End GameSprite()

		//####################################
		#region public Texture2D MenuSprite()
		//####################################
		public Texture2D MenuSprite(string name)
		{
			string path = "Sprites/Menus/";
			path += name;
			
            return Content.Load<Texture2D>(path);
		}//end Method 
		#endregion //_________End MenuSprite()


		//####################################
		#region public Song Song()
		//####################################
		public Song Song(string name)
		{
			string path = "Sounds/Songs/";
			path += name;
			
            // Song and SongSoundEffect read the same "Sounds/Songs/" folder but request different
            // types, so one name gives a Song here and a SoundEffect there.
            return Content.Load<Song>(path);
		}//end Method 
		#endregion //_________End Song()

		//####################################
		#region public SoundEffect SongSoundEffect()
		//####################################
		/// <summary>
		/// For song use song fucntion instead
		/// </summary>
		public SoundEffect SongSoundEffect(string name)
		{
			string path = "Sounds/Songs/";
			path += name;
			
            return Content.Load<SoundEffect>(path);
		}//end Method 
		#endregion //_________End Sound()

		//####################################
		#region public SoundEffect SoundEffect()
		//####################################
		/// <summary>
		/// For song use song fucntion instead
		/// </summary>
		public SoundEffect SoundEffect(string name)
		{
			string path = "Sounds/SoundEffects/";
			path += name;
			
            return Content.Load<SoundEffect>(path);
		}//end Method 
		#endregion //_________End Sound()

		//####################################
		#region public Texture2D Sprite()
		//####################################
		public Texture2D Sprite(string name)
		{
			string path = "Sprites/";
			path += name;
			
            return Content.Load<Texture2D>(path);
		}//end Method 
		#endregion //_________End Sprite()



    /// <summary>
    /// Created when the class is first used, which runs the constructor above.
    /// </summary>
    public static readonly ContentP Instance = new ContentP();
	}// end class -	ContentP

	#endregion
}
