using GameEngine.ContentNS;
using GameEngine.ScreenNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.FTYNS {
	/// <summary>
	/// Holds default menu colours and creates each screen type; obtain it through Instance, since
	/// the constructor is private.
	/// </summary>
	internal sealed class ScreenFTY {
		// reference: 
		//    Design Patterns Elements of Reusable Object Orient O Oriented Software
		//    by Erich Gamma, Ralph  Johnson, Richard Helm, John Vissides
		// this class is a Singleton and a Factory: a class that decides which class to create during run time.

		public Color DefaultColor { get; internal set; }
		public Color DefaultSelectedColor { get; internal set; }
		public Color DefaultUnselectedColor { get; internal set; }

		private ScreenFTY() {
			DefaultColor = Color.White;
			DefaultSelectedColor = Color.Goldenrod;
			DefaultUnselectedColor = Color.White;
		}
		/// <summary>
		/// Only this method and LoadingScreen initialise, load content and start the transition-in
		/// state; every other factory method returns a bare screen, so the caller must do those
		/// steps.
		/// </summary>
		public IntroScreen InitialScreen( ) {
			IntroScreen introScreen = new IntroScreen( );
			introScreen.Initialize( );
			introScreen.LoadContent( );
			// The state change comes last so that Enter runs on a screen whose content is already
			// loaded.
			introScreen.StateMachine.ChangeState( ScreenTransitionInS.Instance );
			return introScreen;
		}
		public LoadingScreen LoadingScreen( ) {
			LoadingScreen loadingScreen = new LoadingScreen( );
			loadingScreen.Initialize( );
			loadingScreen.LoadContent( );
			loadingScreen.StateMachine.ChangeState( ScreenTransitionInS.Instance );
			return loadingScreen;
		}
		public IntroScreen IntroScreen( ) {
			return new IntroScreen( );
		}
		public MainMenuScreen MainMenuScreen( ) {
			return new MainMenuScreen( );
		}

		public CreditScreen CreditScreen( ) {
			return new CreditScreen( );
		}
		public NewGameSettingScreen NewGameSettingScreen( ) {
			return new NewGameSettingScreen( );
		}
		public HowToPlayScreen HowToPlayScreen( ) {
			return new HowToPlayScreen( );
		}
		public RoundScreen RoundScreen( ) {
			return new RoundScreen( );
		}
		
		public GameScreen GameScreen( ) {
			return new GameScreen( );
		}
		public ResultScreen ResultScreen( ) {
			return new ResultScreen( );
		}
		public ScoreScreen ScoreScreen( ) {
			return new ScoreScreen( );
		}
		public FinalScoreScreen FinalScoreScreen( ) {
			return new FinalScoreScreen( );
		}
		

		// singleton
		public static readonly ScreenFTY Instance = new ScreenFTY( );
	}
}
