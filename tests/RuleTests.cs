/*
 * Checks the messages, core and screen changes, timers, colour lerps, random sets and ranking that
 * the jobs rest on, some directly and some with the game waiting at the main menu. Each test that
 * queues a core or screen change deletes that core or screen at its end, so the next test starts
 * from the same menu.
 */
using System.Collections.Generic;
using System.Linq;
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.FTYNS;
using GameEngine.MsgNS;
using GameEngine.ScreenNS;
using GameEngine.TimeNS;
using Microsoft.Xna.Framework;
using Xunit;

namespace GameEngine.Tests
{
    /// <summary>The rules the jobs rest on, run in the game while it waits on the main menu.</summary>
    public class RuleTests
    {
        [Fact]
        public void TriggerM_DispatchesADelayedMessageWhenDueAndNotAfterItsActionIsRemoved()
        {
            Play.AtMainMenu();
            int handled = 0;
            TriggerM.ActionOnMsg count = msg => handled++;
            TriggerM.Instance.RegisterActionOnMsg(typeof(MsgInavlidTrialStartGame), count);
            Play.Frames(1);
            TriggerM.Instance.AddMsg(new MsgInavlidTrialStartGame(500));
            // The 500 ms delay has not passed at 450 ms, so nothing has been handled yet.
            Play.Wait(450);
            Assert.Equal(0, handled);
            // By 550 ms the message is due and has been handled exactly once.
            Play.Wait(100);
            Assert.Equal(1, handled);

            // A message with no delay is queued, but its action is removed before any frame runs,
            // so the count stays at 1.
            TriggerM.Instance.AddMsg(new MsgInavlidTrialStartGame(0));
            TriggerM.Instance.RemoveAction(typeof(MsgInavlidTrialStartGame), count);
            Play.Frames(2);
            Assert.Equal(1, handled);
        }

        [Fact]
        public void CoreM_AddsAndDeletesAndRetriesAChangeForAnAbsentCoreUntilItsLimit()
        {
            Play.AtMainMenu();
            // The change names a core that does not exist yet; it is retried until the core is
            // loaded 3000 ms later.
            TriggerM.Instance.AddMsg(new MsgChangeCoreS("RoundCore", CoreActiveS.Instance, 0));
            Play.Wait(3000);
            RoundCore core = CoreFTY.Instance.RoundCore();
            LoadingCore.Instance.Load(core);
            Play.Wait(300);
            Assert.Same(core, Play.Core("RoundCore"));
            Assert.True(Play.Active("RoundCore"));
            TriggerM.Instance.AddMsg(new MsgDeleteCore("RoundCore", 0));
            Play.Frames(2);
            Assert.Null(Play.Core("RoundCore"));

            // After 6000 ms the retries have run out, so a core loaded then stays inactive.
            TriggerM.Instance.AddMsg(new MsgChangeCoreS("RoundCore", CoreActiveS.Instance, 0));
            Play.Wait(6000);
            LoadingCore.Instance.Load(CoreFTY.Instance.RoundCore());
            Play.Wait(300);
            Assert.False(Play.Active("RoundCore"));
            TriggerM.Instance.AddMsg(new MsgDeleteCore("RoundCore", 0));
            Play.Frames(2);
        }

        [Fact]
        public void ScreenM_AddsAndDeletesAndRetriesAChangeForAnAbsentScreenUntilItsLimit()
        {
            Play.AtMainMenu();
            // The same retry rule as for cores holds for screens: one loaded after 3000 ms is
            // shown.
            TriggerM.Instance.AddMsg(new MsgChangeScreenS("EmptyScreen", ScreenActiveS.Instance, 0));
            Play.Wait(3000);
            var screen = new EmptyScreen();
            LoadingCore.Instance.Load(screen);
            Play.Wait(300);
            Assert.Same(screen, Play.Screen("EmptyScreen"));
            Assert.True(Play.Shown("EmptyScreen"));
            TriggerM.Instance.AddMsg(new MsgDeleteScreen("EmptyScreen", 0));
            Play.Frames(2);
            Assert.Null(Play.Screen("EmptyScreen"));

            // After 6000 ms the change is dropped, and the screen stays inactive.
            TriggerM.Instance.AddMsg(new MsgChangeScreenS("EmptyScreen", ScreenActiveS.Instance, 0));
            Play.Wait(6000);
            LoadingCore.Instance.Load(new EmptyScreen());
            Play.Wait(300);
            Assert.Equal(ScreenInactiveS.Instance, Play.State("EmptyScreen"));
            TriggerM.Instance.AddMsg(new MsgDeleteScreen("EmptyScreen", 0));
            Play.Frames(2);
        }

        [Fact]
        public void Timer_LeavesPausedTimeOutOfTheWait()
        {
            Play.AtMainMenu();
            // Of 1000 ms, 400 run, 1000 are paused and 500 run again, so 900 have counted and 100
            // remain.
            var timer = new Timer(1000);
            timer.Start();
            Play.Wait(400);
            timer.Pause();
            Play.Wait(1000);
            timer.Continue();
            Play.Wait(500);
            Assert.False(timer.IsWaitingTimeOver);
            Assert.Equal(100, timer.RemainingTimeToWaitInMilliseconds, 3);
            // The last 100 ms finish the wait.
            Play.Wait(100);
            Assert.True(timer.IsWaitingTimeOver);
        }

        [Fact]
        public void LerpingColor_GoesBackAndForthBetweenItsTwoColours()
        {
            LerpingColor lerp = LerpingColorFTY.Instance.Default(Color.Black, Color.White);
            // Sixty updates are recorded, each one kept between 0 and 1.
            var seen = Enumerable.Range(0, 60).Select(i => { lerp.Update(); return lerp.LerpValue; }).ToList();
            Assert.All(seen, value => Assert.InRange(value, 0f, 1f));
            // The value reaches exactly 1 between the 20th and 30th update, then goes back down
            // within five updates.
            int top = seen.IndexOf(1f);
            Assert.InRange(top, 20, 30);
            Assert.True(seen[top + 5] < 1f);
            // A lerp value of 1 gives the second colour, white.
            lerp.LerpValue = 1f;
            lerp.Lerp();
            Assert.Equal(Color.White, lerp.LerpedColor);
        }

        [Fact]
        public void Sets_ARandomSetHasFourDistinctPicturesAndTheRightOnesSound()
        {
            Play.AtMainMenu();
            Set random = Sets.Instance.CreateRandomSet(30);
            Assert.Equal(30, random.Count());
            foreach (GameRound round in random.RoundList)
            {
                var pictures = new[] { round.ImageA, round.ImageB, round.ImageX, round.ImageY };
                // With enough sounds, each round shows four different pictures.
                Assert.Equal(4, pictures.Distinct().Count());
                Assert.Equal(round.SoundEffect, round.GetGoodAnswer());
            }

            // With only two sounds in all sets, the pictures of a random round are drawn from
            // those two, so a round cannot show four different ones.
            var twoSounds = new Set();
            twoSounds.Add(new GameRound { SoundEffect = "Dog" });
            twoSounds.Add(new GameRound { SoundEffect = "Cat" });
            var few = new Sets();
            few.Add(twoSounds);
            Assert.All(few.CreateRandomSet(3).RoundList, round => Assert.Subset(new HashSet<string> { "Dog", "Cat" }, new HashSet<string> { round.ImageA, round.ImageB, round.ImageX, round.ImageY }));
            // An empty collection of sets gives a random set with no rounds.
            Assert.Equal(0, new Sets().CreateRandomSet(3).Count());
        }

        [Fact]
        public void GameCore_RanksEveryPlayerDifferentlyOnTies()
        {
            var game = new GameCore(new Set());
            // Ties rank the lower player number first; in the second row, players two and three
            // tie at 20 and get ranks 1 and 2, player four's 5 gets 3, and player one's 0 gets 4.
            int[][] scores = { new[] { 10, 10, 10, 10 }, new[] { 0, 20, 20, 5 }, new[] { 30, 10, 30, 10 } };
            int[][] ranks = { new[] { 1, 2, 3, 4 }, new[] { 4, 1, 2, 3 }, new[] { 1, 3, 2, 4 } };
            for (int i = 0; i < scores.Length; i++)
            {
                game.PlayerOneScore = scores[i][0];
                game.PlayerTwoScore = scores[i][1];
                game.PlayerThreeScore = scores[i][2];
                game.PlayerFourScore = scores[i][3];
                Assert.Equal(ranks[i], new[] { game.GetPlayerOneRank(), game.GetPlayerTwoRank(), game.GetPlayerThreeRank(), game.GetPlayerFourRank() });
            }
        }
    }
}
