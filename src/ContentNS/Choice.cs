/*
 * Names the four answer buttons a round can use, plus Nothing.
 */
using Microsoft.Xna.Framework;

using GameEngine.CoreNS;


namespace GameEngine.ContentNS
{
    public enum Choice
    {
        A,
        B,
        X,
        Y,
        Nothing
    }
}
