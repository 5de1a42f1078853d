/*
 * Singleton whose private constructor calls LoadContent, which has no body, so creating Instance
 * loads nothing.
 */
using GameEngine.ContentNS;
using GameEngine.TimeNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.LNS {
	internal sealed class AnimationL {

		private AnimationL() {
			LoadContent();
		}
		private void LoadContent() {
		}

		public static readonly AnimationL Instance = new AnimationL();
	}
}
