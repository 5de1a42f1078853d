/*
 * Singleton factory that builds ready-to-use animations from textures held by ContentP. Each
 * final-score method fetches a named animation texture and hands it to CreatePlayerWin, which
 * applies the shared looping, position and frame-timing settings and the current DefaultColor.
 * Blank takes a different path and always uses a transparent tint.
 */
using GameEngine.ContentNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.FTYNS {
	internal sealed class AnimationFTY {
		
		// reference: 
		//    Design Patterns Elements of Reusable Object Orient O Oriented Software
		//    by Erich Gamma, Ralph  Johnson, Richard Helm, John Vissides
		// this class is a Singleton and a Factory: a class that decides which class to create during run time.

		public Color DefaultColor { get; internal set; }
		/// <summary>
		/// The constructor is private so Instance is the only object, and white means win
		/// animations are drawn without a tint until DefaultColor is changed.
		/// </summary>
		private AnimationFTY() {
			DefaultColor = Color.White;
		}

		public Animation Blank() {
			Texture2D texture = ContentP.Instance.Sprite("Blank");
			Animation animation = new Animation(texture);
			// A transparent tint hides the sprite whatever DefaultColor is, so Blank draws nothing
			// visible.
			animation.Color = Color.Transparent;
			return animation;
		}
		public Animation FinalScore_Win() {
			return CreatePlayerWin(ContentP.Instance.Animation("win"));
		}
		public Animation FinalScore_Player1Win() {
			return CreatePlayerWin(ContentP.Instance.Animation("Player1 Win"));
		}
		public Animation FinalScore_Player2Win() {
			return CreatePlayerWin(ContentP.Instance.Animation("Player2 Win"));
		}
		public Animation FinalScore_Player3Win() {
			return CreatePlayerWin(ContentP.Instance.Animation("Player3 Win"));
		}
		public Animation FinalScore_Player4Win() {
			return CreatePlayerWin(ContentP.Instance.Animation("Player4 Win"));
		}
		public Animation FinalScore_CPUEnzoWin() {
			return CreatePlayerWin(ContentP.Instance.Animation("CPU Enzo Win"));
		}
		public Animation FinalScore_CPUDrewWin() {
			return CreatePlayerWin(ContentP.Instance.Animation("CPU Drew Win"));
		}
		public Animation FinalScore_CPUHeathWin() {
			return CreatePlayerWin(ContentP.Instance.Animation("CPU Heath Win"));
		}
		public Animation FinalScore_CPUJinderWin() {
			return CreatePlayerWin(ContentP.Instance.Animation("CPU Jinder Win"));
		}
		/// <summary>
		/// DefaultColor is read at call time, so changing it affects only animations made
		/// afterwards, not ones already handed out.
		/// </summary>
		private Animation CreatePlayerWin(Texture2D texture) {
			Animation animation = new Animation(texture);
			animation.Color = DefaultColor;
			animation.Position = new Point(100, 10);
			animation.IsLooping = true;
			// At 200 ms per frame the animation advances five frames per second.
			animation.FrameDurationInMilliseconds = 200;
			return animation;
		}

		public static readonly AnimationFTY Instance = new AnimationFTY();
	}
}
