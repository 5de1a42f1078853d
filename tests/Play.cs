using System;
using System.Collections.Generic;
using System.Reflection;
using GameEngine.CoreNS;
using GameEngine.ScreenNS;
using GameEngine.TimeNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameEngine.Tests
{
    /// <summary>
    /// Drives the one game instance as its own loop does: each frame runs Game.Update and
    /// Game.Draw with a game time these tests advance, and keys reach the game through
    /// MonoGame's keyboard state.
    /// </summary>
    internal static class Play
    {
        public const int FrameMs = 50;

        static readonly MethodInfo update = typeof(Game).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly MethodInfo draw = typeof(Game).GetMethod("Draw", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly FieldInfo keyList = typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static);
        static readonly FieldInfo shouldExit = typeof(Microsoft.Xna.Framework.Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance);

        static TimeSpan total;

        /// <summary>What the start showed: the intro at once, when it left, and the menu after.</summary>
        public static readonly bool IntroAtStart;
        public static readonly double IntroLeftAtMs;
        public static readonly bool MenuAfterIntro;

        static Play()
        {
            Game.Instance.RunOneFrame();
            total = Time.Instance.TotalElapsedTime;
            IntroAtStart = Screen("IntroScreen") != null && Core("IntroCore") != null;
            Until(() => State("IntroScreen") == ScreenTransitionOutS.Instance, 400);
            IntroLeftAtMs = Time.Instance.TotalElapsedTime.TotalMilliseconds;
            Until(() => Shown("MainMenuScreen") && Active("MainMenuCore"));
            MenuAfterIntro = Core("IntroCore") == null && Screen("IntroScreen") == null;
        }

        public static double NowMs { get { return total.TotalMilliseconds; } }

        public static void Frames(int count, int ms = FrameMs)
        {
            for (int i = 0; i < count; i++)
            {
                total += TimeSpan.FromMilliseconds(ms);
                object[] time = { new GameTime(total, TimeSpan.FromMilliseconds(ms)) };
                update.Invoke(Game.Instance, time);
                draw.Invoke(Game.Instance, time);
            }
        }

        public static void Wait(double milliseconds)
        {
            Frames((int)Math.Ceiling(milliseconds / FrameMs));
        }

        /// <summary>Each key is held for one frame, then let go for one.</summary>
        public static void Press(params Keys[] keys)
        {
            var down = (List<Keys>)keyList.GetValue(null);
            foreach (Keys key in keys)
            {
                down.Add(key);
                Frames(1);
                down.Remove(key);
                Frames(1);
            }
        }

        public static void Hold(Keys key, bool held)
        {
            var down = (List<Keys>)keyList.GetValue(null);
            if (held) down.Add(key); else down.Remove(key);
        }

        public static void Until(Func<bool> condition, int maxFrames = 1500)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < maxFrames, "the game did not get there in " + maxFrames + " frames");
                Frames(1);
            }
        }

        public static Screen Screen(string key)
        {
            Screen screen;
            return ScreenM.Instance.ScreenDictionary.TryGetValue(key, out screen) ? screen : null;
        }

        public static Core Core(string key)
        {
            Core core;
            return CoreM.Instance.CoreDictionary.TryGetValue(key, out core) ? core : null;
        }

        public static ScreenS State(string screenKey)
        {
            return Screen(screenKey)?.StateMachine.CurrentState;
        }

        public static bool Shown(string screenKey)
        {
            return State(screenKey) == ScreenActiveS.Instance;
        }

        public static bool Active(string coreKey)
        {
            return Core(coreKey)?.StateMachine.CurrentState == CoreActiveS.Instance;
        }

        /// <summary>Whether the game was asked to close; the question clears the request.</summary>
        public static bool TakeExitRequest()
        {
            bool asked = (bool)shouldExit.GetValue(Game.Instance);
            shouldExit.SetValue(Game.Instance, false);
            return asked;
        }

        /// <summary>Waits for the main menu with its core running.</summary>
        public static MainMenuCore AtMainMenu()
        {
            Until(() => Shown("MainMenuScreen") && Active("MainMenuCore"));
            return (MainMenuCore)Core("MainMenuCore");
        }

        /// <summary>From the main menu, picks the entry of that index with Enter.</summary>
        public static void ChooseEntry(int index)
        {
            MainMenuCore menu = AtMainMenu();
            while (menu.TitleMenu.SelectedEntry > index) Press(Keys.Up);
            while (menu.TitleMenu.SelectedEntry < index) Press(Keys.Down);
            Press(Keys.Enter);
        }

        /// <summary>Opens the new-game options from the main menu.</summary>
        public static NewGameSettingCore Options()
        {
            ChooseEntry(0);
            Until(() => Shown("NewGameSettingScreen") && Active("NewGameSettingCore"));
            return (NewGameSettingCore)Core("NewGameSettingCore");
        }

        /// <summary>Moves the options cursor to a row.</summary>
        public static void Row(NewGameSettingCore options, NewGameSettingCore.MenuYIndex row)
        {
            while (options.CurrentIndexY > row) Press(Keys.Up);
            while (options.CurrentIndexY < row) Press(Keys.Down);
        }

        /// <summary>
        /// From the main menu, starts a game on the options as they come (player one joins when
        /// asked, and the set is picked with Right) and waits for the how-to-play pages.
        /// </summary>
        public static GameCore StartGame(bool join = false, int setIndex = 0)
        {
            NewGameSettingCore options = Options();
            if (join) Press(Keys.Enter);
            Row(options, NewGameSettingCore.MenuYIndex.Set);
            while (options.SetIndex < setIndex) Press(Keys.Right);
            Row(options, NewGameSettingCore.MenuYIndex.Start);
            // A is a select key that does not make player one join.
            Press(Keys.A);
            Until(() => Shown("HowToPlayScreen") && Active("HowToPlayCore"));
            return (GameCore)Core("GameCore");
        }

        /// <summary>From the how-to-play pages to the round screen.</summary>
        public static RoundScreen ToRound()
        {
            Press(Keys.A, Keys.A);
            Until(() => Shown("RoundScreen"));
            return (RoundScreen)Screen("RoundScreen");
        }

        /// <summary>From the round screen to a running round.</summary>
        public static void ToGame()
        {
            Press(Keys.A);
            Until(() => Shown("GameScreen") && Active("GameCore"));
        }

        /// <summary>
        /// Holds L and R, which end a round once everybody has answered, until the score core runs.
        /// </summary>
        public static ScoreCore EndRoundOnceAnswered()
        {
            Hold(Keys.L, true);
            Hold(Keys.R, true);
            Until(() => Shown("ScoreScreen") && Active("ScoreCore"));
            Hold(Keys.L, false);
            Hold(Keys.R, false);
            return (ScoreCore)Core("ScoreCore");
        }

        /// <summary>Opens the pause popup with Enter and quits to the main menu with X.</summary>
        public static void QuitByPopup()
        {
            Press(Keys.Enter, Keys.X);
            AtMainMenu();
        }
    }
}
