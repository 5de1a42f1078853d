/*
 * Entry point: runs the game through the Game singleton.
 */
namespace GameEngine
{
    internal static class Program
    {
        static void Main(string[] args)
        {
            Game.Instance.Run();
        }
    }
}
