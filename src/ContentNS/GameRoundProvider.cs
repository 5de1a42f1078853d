/*
 * Exposes one shared instance; the class holds no state or behaviour.
 */
using Microsoft.Xna.Framework.Graphics;

using GameEngine.MathNS;



namespace GameEngine.ContentNS
{
    class GameRoundProvider
    {
        public static readonly GameRoundProvider Instance = new GameRoundProvider();

        public GameRoundProvider() { }
    }
}
