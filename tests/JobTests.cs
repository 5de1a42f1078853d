/*
 * Drives the running game through Play, which presses keys, waits in game milliseconds, steps
 * frames and polls until a screen is shown or a core is active, then asserts on the public state
 * of cores, screens and settings. Most tests leave through QuitByPopup, the Enter key or the Back
 * key and end where the next test can reach the main menu. Tests that turn trial mode off with
 * Guide.IsTrialMode set it back in a finally block, because the other tests expect a trial copy.
 */
using System;
using System.IO;
using System.Linq;
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.MsgNS;
using GameEngine.ScreenNS;
using GameEngine.XML;
using Microsoft.Xna.Framework.GamerServices;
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
            // The intro ends between 5000 ms and two frames later, since its end can only be seen
            // on a frame boundary.
            Assert.InRange(Play.IntroLeftAtMs, 5000, 5000 + 2 * Play.FrameMs);
            Assert.True(Play.MenuAfterIntro);
        }

        [Fact]
        public void MainMenu_UpAndDownMoveTheSelectionWithinTheEntries()
        {
            MainMenuCore menu = Play.AtMainMenu();
            // Up on the first entry leaves the selection at 0, so it stops at the ends and does
            // not wrap.
            Play.Press(Keys.Up);
            Assert.Equal(0, menu.TitleMenu.SelectedEntry);
            // Five presses are more than the entries, so this checks that the selection stops at
            // the last one; with the four trial entries that is index 3.
            Play.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down);
            Assert.Equal(menu.TitleMenu.Count - 1, menu.TitleMenu.SelectedEntry);
            Play.Press(Keys.Up);
            Assert.Equal(menu.TitleMenu.Count - 2, menu.TitleMenu.SelectedEntry);
        }

        [Fact]
        public void Credits_OpenFromTheirEntryAndBackReturnsToTheMenu()
        {
            // Entry 1 is chosen by its position in the menu.
            Play.ChooseEntry(1);
            Play.Until(() => Play.Shown("CreditScreen") && Play.Active("CreditCore"));
            // The main menu core is deleted while the credits run, and B builds it again.
            Assert.Null(Play.Core("MainMenuCore"));
            Play.Press(Keys.B);
            Play.AtMainMenu();
            Assert.Null(Play.Core("CreditCore"));
        }

        [Fact]
        public void NewGameOptions_StayInBoundsAndATrialStartsOnlyOnTheTrialValues()
        {
            NewGameSettingCore options = Play.Options();
            // Left on the first set leaves index 0, the lower bound.
            Play.Press(Keys.Left);
            Assert.Equal(0, options.SetIndex);
            // With three sets, three Rights from 0 would reach 3, so this checks that the index
            // stops at 2.
            Play.Press(Keys.Right, Keys.Right, Keys.Right);
            Assert.Equal(Sets.Instance.Count() - 1, options.SetIndex);
            // Choosing a set sets the number of rounds to that set's round count.
            Assert.Equal(Sets.Instance.GetSet(options.SetIndex).Count(), options.NumberOfRound);

            Play.Row(options, NewGameSettingCore.MenuYIndex.RoundTime);
            Play.Press(Keys.Left, Keys.Left);
            // The round time stops at 10 seconds however far Left is pressed.
            Assert.Equal(10, options.TimeRoundInSeconds);
            // Twelve Rights are enough to reach the upper bound of 120 seconds.
            for (int i = 0; i < 12; i++) Play.Press(Keys.Right);
            Assert.Equal(120, options.TimeRoundInSeconds);

            Play.Row(options, NewGameSettingCore.MenuYIndex.NumberOfRound);
            // The round count is already at its maximum after the set change, so Right leaves it
            // there.
            Play.Press(Keys.Right);
            Assert.Equal(options.MaximumRoundNumber, options.NumberOfRound);
            // Twelve Lefts bring the round count down to its floor of 5.
            for (int i = 0; i < 12; i++) Play.Press(Keys.Left);
            Assert.Equal(5, options.NumberOfRound);

            // Counts each refusal message; the action is removed right after the press so that the
            // counter does not outlive this test.
            int refused = 0;
            TriggerM.ActionOnMsg count = msg => refused++;
            TriggerM.Instance.RegisterActionOnMsg(typeof(MsgInavlidTrialStartGame), count);
            Play.Row(options, NewGameSettingCore.MenuYIndex.Start);
            Play.Press(Keys.A);
            TriggerM.Instance.RemoveAction(typeof(MsgInavlidTrialStartGame), count);
            Assert.Equal(1, refused);
            // A refused start puts the options back to the values a trial allows: set 0, 25 rounds
            // and 20 seconds.
            Assert.Equal(new[] { 0, 25, 20 }, new[] { options.SetIndex, options.NumberOfRound, options.TimeRoundInSeconds });
            Assert.True(Play.Active("NewGameSettingCore"));

            // The same A now starts the game, because the options hold the trial values.
            Play.Press(Keys.A);
            Play.Until(() => Play.Shown("HowToPlayScreen"));
            // The 20 seconds chosen are stored in Setting as 20000 ms.
            Assert.Equal(20000, Setting.Instance.RoundTimeInMilliseconds);
            Assert.Equal(25, Setting.Instance.NumberOfRound);
            Play.QuitByPopup();
        }

        [Fact]
        public void NewGameOptions_TheRandomSetIsPlayedWhereverItStands()
        {
            // Trial mode is off here, so a set other than the first can start.
            Guide.IsTrialMode = false;
            try
            {
                Play.AtMainMenu();
                // The added set goes after Random, which then stands at index 2 but is no longer
                // the last set.
                Sets.Instance.Add(new Set(Sets.Instance.GetSet(1)) { Name = "After Random" });
                GameCore game = Play.StartGame(setIndex: 2);
                Assert.Equal("Random", game.CurrentSet.Name);
                // Trial mode comes back before leaving, because the menu that follows is built for
                // a trial copy.
                Guide.IsTrialMode = true;
                Play.QuitByPopup();
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }

        [Fact]
        public void HowToPlay_TheSecondAGoesToTheRoundAndXOnItsPopupToTheMenu()
        {
            Play.StartGame();
            var howToPlay = (HowToPlayCore)Play.Core("HowToPlayCore");
            Play.Press(Keys.A);
            // The first A is only counted; the screen stays on How To Play.
            Assert.Equal(1, howToPlay.numberAPressed);
            Assert.True(Play.Shown("HowToPlayScreen"));
            Play.ToRound();
            Play.QuitByPopup();

            // A second game is quit from the How To Play popup, and its GameCore must be deleted
            // with it.
            Play.StartGame();
            Play.QuitByPopup();
            Assert.Null(Play.Core("GameCore"));
        }

        [Fact]
        public void RoundScreen_ShowsTheRoundNumberOfTheGame()
        {
            GameCore game = Play.StartGame();
            // The round index counts from zero, so index 6 is shown as round 7.
            game.CurrentRoundIndex = 6;
            RoundScreen round = Play.ToRound();
            Assert.Equal("7", round.RoundToDisplay.String);
            Play.QuitByPopup();
        }

        [Fact]
        public void Round_KeepsAnAnswerLetsTheComputerAnswerAndEndsWhenTimeRunsOut()
        {
            GameCore game = Play.StartGame(join: true);
            Play.ToRound();
            Play.ToGame();
            double started = Play.NowMs;
            // X is player one's answer, and it must still be there after the computer players
            // answer.
            Play.Press(Keys.X);
            // The wait is the computer's answer delay plus 1000 ms of margin.
            Play.Wait(Setting.Instance.AIInMilliseconds + 1000);
            Assert.Equal(Choice.X, game.Player1Choice);
            Assert.DoesNotContain(Choice.Nothing, new[] { game.Player2Choice, game.Player3Choice, game.Player4Choice });
            Play.Until(() => !Play.Active("GameCore"));
            // With the trial round time of 20 seconds, the round ends within three frames of 20000
            // ms after the game started.
            Assert.InRange(Play.NowMs - started, 20000, 20000 + 3 * Play.FrameMs);
            Play.Until(() => Play.Shown("ScoreScreen"));
            Play.QuitByPopup();
        }

        [Fact]
        public void Score_ARightAnswerEarnsItsPointsAndAGoesToTheNextRoundThenTheFinalScore()
        {
            Guide.IsTrialMode = false;
            try
            {
                GameCore game = Play.StartGame(join: true, setIndex: 1);
                Play.ToRound();
                for (int round = 0; round < Setting.Instance.NumberOfRound; round++)
                {
                    Play.ToGame();
                    // The right answer is a Choice, and its name is turned into the Keys value of
                    // the same name, for example Choice.A into Keys.A.
                    Play.Press((Keys)Enum.Parse(typeof(Keys), game.CurrentRound.GoodAnswer.ToString()));
                    int before = game.PlayerOneScore;
                    ScoreCore score = Play.EndRoundOnceAnswered();
                    Play.Wait(1000);
                    // Points move into the score gradually; after 1000 ms, 3 of them have already
                    // moved.
                    Assert.Equal(before + 3, game.PlayerOneScore);
                    // The score is checked once everything earned has moved, that is when the
                    // earned count shown on the score screen reaches 0.
                    Play.Until(() => score.Player1PointEarned == 0);
                    Assert.Equal(before + Setting.Instance.PointEarnedPerRound, game.PlayerOneScore);
                    Play.Press(Keys.A);
                    if (round + 1 < Setting.Instance.NumberOfRound)
                    {
                        Play.Until(() => Play.Shown("RoundScreen"));
                        Assert.Equal(round + 1, game.CurrentRoundIndex);
                    }
                }
                Play.Until(() => Play.Shown("FinalScoreScreen"));
                // The total is five rounds' points, so this set gives five rounds.
                Assert.Equal(5 * Setting.Instance.PointEarnedPerRound, game.PlayerOneScore);
                // The menu that comes next is built for a trial copy again.
                Guide.IsTrialMode = true;
                // Enter on the final score screen goes back to the main menu.
                Play.Press(Keys.Enter);
                Play.AtMainMenu();
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }

        [Fact]
        public void FinalScore_PlacesThePlayersByRankAndSelectReturnsToTheMenu()
        {
            GameCore game = Play.StartGame();
            // Setting the index to the last round makes the A on the score screen lead to the
            // final score.
            game.CurrentRoundIndex = Setting.Instance.NumberOfRound - 1;
            Play.ToRound();
            Play.ToGame();
            Play.Press(Keys.B);
            ScoreCore score = Play.EndRoundOnceAnswered();
            // Points still waiting are cleared so they cannot change the scores set below.
            score.Player1PointEarned = score.Player2PointEarned = score.Player3PointEarned = score.Player4PointEarned = 0;
            game.PlayerOneScore = 10;
            // Players two and four tie at 30; ties rank the lower player number first, so the
            // order is two, four, three, one.
            game.PlayerTwoScore = 30;
            game.PlayerThreeScore = 20;
            game.PlayerFourScore = 30;
            Play.Press(Keys.A);
            Play.Until(() => Play.Shown("FinalScoreScreen") && Play.Active("FinalScoreCore"));

            Screen final = Play.Screen("FinalScoreScreen");
            // Reads the non-public Text property of each player's line by reflection and returns
            // its vertical position.
            Func<string, float> y = name => ((Text)final.GetType().GetProperty(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(final)).Position.Y;
            Assert.True(y("Player2") < y("Player4") && y("Player4") < y("Player3"));
            // The player in last place is placed at -1000, off the top of the screen.
            Assert.Equal(-1000, y("Player1"));

            Play.Press(Keys.Enter);
            Play.AtMainMenu();
            Assert.Null(Play.Core("GameCore"));
        }

        [Fact]
        public void Sets_AreReadFromSetsXmlKeepTheirRightAnswersAndGainTheRandomSet()
        {
            // GoodChoice 1 marks FrameB, so the right answer of the single round is Dog.
            File.WriteAllText("Content/XML/Compact.xml", "<Sets><Set><Name>Compact</Name><Round><Sound>Dog</Sound><GoodChoice>1</GoodChoice>"
                + "<FrameA>Cat</FrameA><FrameB>Dog</FrameB><FrameX>Bird</FrameX><FrameY>Rain</FrameY></Round><PushRound/><PushSet/></Set></Sets>");
            new XMLReaderF("Compact.xml").LoadSets();
            // The file is deleted right after loading, since this one call is all the test needs
            // it for.
            File.Delete("Content/XML/Compact.xml");
            Assert.Equal("Compact", Sets.Instance.GetSet(0).Name);
            GameRound compact = Sets.Instance.GetSet(0).GetRound(0);
            // The pictures are compared in sorted order, so the test does not depend on the slot
            // each picture lands in.
            Assert.Equal(new[] { "Bird", "Cat", "Dog", "Rain" }, new[] { compact.ImageA, compact.ImageB, compact.ImageX, compact.ImageY }.OrderBy(name => name));
            Assert.Equal("Dog", compact.GetGoodAnswer());

            // Loading Sets.xml replaces the compact set, and Random is added after the two sets it
            // reads, as the third.
            new XMLReaderF("Sets.xml").LoadSets();
            Assert.Equal(3, Sets.Instance.Count());
            Set first = Sets.Instance.GetSet(0);
            Assert.Equal("Everyday Sounds", first.Name);
            Assert.Equal(25, first.Count());
            for (int i = 0; i < first.Count(); i++)
            {
                // Every round's right answer is the name of its own sound.
                Assert.Equal(first.GetRound(i).SoundEffect, first.GetRound(i).GetGoodAnswer());
            }
            Assert.Equal("Random", Sets.Instance.GetSet(2).Name);
        }

        [Fact]
        public void Buy_TheEntryAndYReachTheMarketplaceForPlayerOneAndTheTrialGoesOn()
        {
            // Console output is captured to count the marketplace messages, and the original
            // writer is restored even if a step fails.
            TextWriter console = Console.Out;
            var seen = new StringWriter();
            Console.SetOut(seen);
            try
            {
                Play.ChooseEntry(2);
                Play.Press(Keys.Y);
                Play.Options();
                Play.Press(Keys.Y);
                Play.Frames(2);
            }
            finally
            {
                Console.SetOut(console);
            }
            // Three messages are expected: one from the Buy entry and one from each Y press.
            Assert.Equal(3, seen.ToString().Split("shown for player One").Length - 1);
            // Opening the marketplace does not leave trial mode.
            Assert.True(Setting.Instance.IsTrialMode);
            Play.Row((NewGameSettingCore)Play.Core("NewGameSettingCore"), NewGameSettingCore.MenuYIndex.Start);
            Play.Press(Keys.A);
            Play.Until(() => Play.Shown("HowToPlayScreen"));
            Play.QuitByPopup();
            // The trial menu still has its four entries.
            Assert.Equal(4, Play.AtMainMenu().TitleMenu.Count);
        }

        [Fact]
        public void Exit_TheExitEntryEndsTheGame()
        {
            MainMenuCore menu = Play.AtMainMenu();
            // The last entry is Exit.
            Play.ChooseEntry(menu.TitleMenu.Count - 1);
            Assert.True(Play.TakeExitRequest());
        }
    }
}
