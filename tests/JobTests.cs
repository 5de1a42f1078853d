using GameEngine.CoreNS;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace GameEngine.Tests
{
    /// <summary>One short test for each job a player starts, through the running game.</summary>
    public class JobTests
    {
        [Fact]
        public void Start_ShowsTheIntroThenTheMainMenuAfterFiveSeconds()
        {
            Assert.True(Play.IntroAtStart);
            Assert.InRange(Play.IntroLeftAtMs, 5000, 5000 + 2 * Play.FrameMs);
            Assert.True(Play.MenuAfterIntro);
        }

        [Fact]
        public void MainMenu_UpAndDownMoveTheSelectionWithinTheEntries()
        {
            MainMenuCore menu = Play.AtMainMenu();
            Play.Press(Keys.Up);
            Assert.Equal(0, menu.TitleMenu.SelectedEntry);
            Play.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down);
            Assert.Equal(menu.TitleMenu.Count - 1, menu.TitleMenu.SelectedEntry);
            Play.Press(Keys.Up);
            Assert.Equal(menu.TitleMenu.Count - 2, menu.TitleMenu.SelectedEntry);
        }
    }
}
