/*
 * Holds one quiz round: the name of a sound effect, four image names tied to the choices A, B, X
 * and Y, and which choice is correct. GetGoodAnswer turns that choice into its image name.
 */
namespace GameEngine.ContentNS
{
    public class GameRound
    {
        public string SoundEffect { get; set; }
        public string ImageA { get; set; }
        public string ImageB { get; set; }
        public string ImageX { get; set; }
        public string ImageY { get; set; }
        public Choice GoodAnswer { get; set; }
        
        public GameRound()
        {

        }

        /// <summary>
        /// Copies every property, so the new round plays the same sound and has the same answer.
        /// </summary>
        public GameRound(GameRound copy)
        {
            SoundEffect = copy.SoundEffect;
            ImageA = copy.ImageA;
            ImageB = copy.ImageB;
            ImageX = copy.ImageX;
            ImageY = copy.ImageY;
            GoodAnswer = copy.GoodAnswer;
        }

        public string GetGoodAnswer()
        {
            // The result stays empty when GoodAnswer matches no case, for example Choice.Nothing.
            string result = "";
            switch (GoodAnswer)
            {
                case Choice.A:
                    result = ImageA;
                    break;
                case Choice.B:
                    result = ImageB;
                    break;
                case Choice.X:
                    result = ImageX;
                    break;
                case Choice.Y:
                    result = ImageY;
                    break;
            }
            return result;
        }
    }
}
