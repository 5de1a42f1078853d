/*
 * Settings screen for a new game that shows values held by the core registered under
 * "NewGameSettingCore". The screen keeps only that key and looks the core up on each access. Each
 * active update copies player names, set, round time and round count into the content's text
 * items. It also recolors the rows so the selected one uses the animated color, and in trial mode
 * it grays values other than the allowed ones. Entering the active state activates the core by
 * message, and finishing transition-out queues the loading screen for HowToPlayScreen and deletes
 * the core. A handler registered in Initialize and removed in Destructor enlarges the YBuy prompt,
 * and updates shrink it back.
 */
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.FTYNS;
using GameEngine.InputNS;
using GameEngine.RendererNS;
using GameEngine.TimeNS;
using Microsoft.Xna.Framework;

namespace GameEngine.ScreenNS
{
    class NewGameSettingScreen : Screen
    {
        NewGameSettingScreenContent content;

        string CoreKey { get; set; }

        /// <summary>
        /// Each read goes through CoreM.GetCore and a cast, so the core must be registered under
        /// CoreKey whenever screen code reads it.
        /// </summary>
        NewGameSettingCore Core
        {
            get
            {
                return (NewGameSettingCore)CoreM.Instance.GetCore(CoreKey);
            }
        }

        public NewGameSettingScreen()
        {

        }

        public override void Initialize()
        {
            base.Initialize();

            AfterTransitionOut = ScreenAfterTransitionOut.Delete;
            Key = "NewGameSettingScreen";
            CoreKey = "NewGameSettingCore";
            // Destructor removes this same method. Delegates built from the same instance method
            // compare equal, so the removal matches this registration.
            MsgNS.TriggerM.Instance.RegisterActionOnMsg(typeof(MsgNS.MsgInavlidTrialStartGame), HandlingInavlidTrialStartGame);
        }

        public override void LoadContent()
        {
            content = new NewGameSettingScreenContent();
        }

        public override void Destructor()
        {
            MsgNS.TriggerM.Instance.RemoveAction(typeof(MsgNS.MsgInavlidTrialStartGame), HandlingInavlidTrialStartGame);
        }


        public override void EnterActiveState()
        {
            // The core is switched to its active state only when TriggerM dispatches this message,
            // not during this call.
            var msg = new MsgNS.MsgChangeCoreS(CoreKey, CoreActiveS.Instance, 0);

            MsgNS.TriggerM.Instance.AddMsg(msg);
        }

        public override void UpdateActiveState()
        {
            // The value refreshes run before UpdateSelectedLine, which resets every color. The
            // trial graying runs after it, so a grayed value stays gray even on the selected row.
            UpdatePlayers();
            UpdateSet();
            UpdateRoundTime();
            UpdateNumberOfRound();
            content.selectedColor.Update();

            UpdateSelectedLine();
            if (CoreNS.Setting.Instance.IsTrialMode)
            {
                UpdateTrialModeColors();
                // The prompt shrinks by 0.005 per update and is clamped at 1. From the 1.2 set by
                // the handler, it returns to normal size after about 40 updates, so its speed
                // follows the number of updates rather than elapsed time.
                content.YBuy.Scale -= 0.005f;
                if (content.YBuy.Scale < 1)
                {
                    content.YBuy.Scale = 1;
                }
            }
            base.UpdateActiveState();
        }

        /// <summary>
        /// In trial mode anything other than set index 0, 25 rounds or 20 seconds is grayed. A
        /// nonzero set index grays the set name and all three set-count items.
        /// </summary>
        private void UpdateTrialModeColors()
        {
            var c = Color.Gray;

            if (Core.SetIndex != 0)
            {
                content.Set.Color = c;
                content.setNumberOfRound1.Color = c;
                content.setNumberOfRound2.Color = c;
                content.setNumberOfRound3.Color = c;

            }
            if (Core.NumberOfRound != 25)
            {
                content.NumberOfRound.Color = c;
            }
            if (Core.TimeRoundInSeconds != 20)
            {
                content.RoundTime.Color = c;
                content.Seconds.Color = c;
            }
        }
        private void UpdateColorIndexSelected()
        {

        }
        /// <summary>
        /// The names only have their String replaced, while the four control items are swapped for
        /// objects newly built by TextFTY on every call.
        /// </summary>
        private void UpdatePlayers()
        {
            var setting = Setting.Instance;
            var text = TextFTY.Instance;

            content.P1Name.String = setting.P1Name;
            content.P2Name.String = setting.P2Name;
            content.P3Name.String = setting.P3Name;
            content.P4Name.String = setting.P4Name;


            content.P1Control = text.NewGameSettingScreen_PlayerControl1();
            content.P2Control = text.NewGameSettingScreen_PlayerControl2();
            content.P3Control = text.NewGameSettingScreen_PlayerControl3();
            content.P4Control = text.NewGameSettingScreen_PlayerControl4();
        }

        private void UpdateSet()
        {
            Sets sets = Sets.Instance;
            // Shows the chosen set's name, and puts its Count in the middle count item.
            Set set = sets.GetSet(Core.SetIndex);
            content.Set.String = set.Name;
            content.setNumberOfRound2.String = set.Count().ToString();

            // The three count items are laid out in a row on the set name's line. The first starts
            // 10 units after the name's right edge, and each next one starts at the previous one's
            // right edge. For a name at X 100 with width 200 and a first item 15 wide, the items
            // start at 310 and 325.
            content.setNumberOfRound1.Position = new Vector2(content.Set.Position.X + content.Set.Width + 10, content.Set.Position.Y);
            content.setNumberOfRound2.Position = new Vector2(content.setNumberOfRound1.Position.X + content.setNumberOfRound1.Width, content.Set.Position.Y);
            content.setNumberOfRound3.Position = new Vector2(content.setNumberOfRound2.Position.X + content.setNumberOfRound2.Width, content.Set.Position.Y);
        }

        private void UpdateRoundTime()
        {
            content.RoundTime.String = Core.TimeRoundInSeconds.ToString();          
        }
        private void UpdateNumberOfRound()
        {
            content.NumberOfRound.String = Core.NumberOfRound.ToString();    
        }

        /// <summary>
        /// Every row and value is first reset to the default color. Then at most one branch
        /// recolors the selected row with the current lerped color and moves the arrow to 38 above
        /// that row's Y. If CurrentIndexY matches none of the four rows, everything stays default
        /// and the arrow keeps its last Y.
        /// </summary>
        private void UpdateSelectedLine()
        {
            // PlayerLine is reset here, but no branch below highlights it.
            content.PlayerLine.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.SetLine.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.RoundTimeLine.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.NumberOfRoundLine.Color = TextFTY.Instance.NewGameSettingDefaultColor;

            content.NumberOfRound.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.RoundTime.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.Seconds.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.Set.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.setNumberOfRound1.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.setNumberOfRound2.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.setNumberOfRound3.Color = TextFTY.Instance.NewGameSettingDefaultColor;
            content.StartLine.Color = TextFTY.Instance.NewGameSettingDefaultColor;

            if (Core.CurrentIndexY == NewGameSettingCore.MenuYIndex.Set)
            {
                content.RightArrow.BoundingRectangle.Y = (int)content.SetLine.Position.Y - 38;
                content.SetLine.Color = content.selectedColor.LerpedColor;

                content.Set.Color = content.selectedColor.LerpedColor;
                content.setNumberOfRound1.Color = content.selectedColor.LerpedColor;
                content.setNumberOfRound2.Color = content.selectedColor.LerpedColor;
                content.setNumberOfRound3.Color = content.selectedColor.LerpedColor;

            }
            if (Core.CurrentIndexY == NewGameSettingCore.MenuYIndex.RoundTime)
            {
                content.RightArrow.BoundingRectangle.Y = (int)content.RoundTimeLine.Position.Y - 38;
                content.RoundTimeLine.Color = content.selectedColor.LerpedColor;

                content.RoundTime.Color = content.selectedColor.LerpedColor;
                content.Seconds.Color = content.selectedColor.LerpedColor;
            }
            if (Core.CurrentIndexY == NewGameSettingCore.MenuYIndex.NumberOfRound)
            {
                content.RightArrow.BoundingRectangle.Y = (int)content.NumberOfRoundLine.Position.Y - 38;
                content.NumberOfRoundLine.Color = content.selectedColor.LerpedColor;

                content.NumberOfRound.Color = content.selectedColor.LerpedColor;
            }
            if (Core.CurrentIndexY == NewGameSettingCore.MenuYIndex.Start)
            {
                content.RightArrow.BoundingRectangle.Y = (int)content.StartLine.Position.Y - 38;
                content.StartLine.Color = content.selectedColor.LerpedColor;
            }
        }

        public override void DrawActiveState()
        {
            Renderer.Instance.Draw(content.Background);
            Renderer.Instance.Draw(content.NewGameOptionsLine);
            Renderer.Instance.Draw(content.RightArrow);
            Renderer.Instance.Draw(content.PlayerLine);
            Renderer.Instance.Draw(content.PressStart);
            Renderer.Instance.Draw(content.ToJoin);
            Renderer.Instance.Draw(content.P1Control);
            Renderer.Instance.Draw(content.P2Control);
            Renderer.Instance.Draw(content.P3Control);
            Renderer.Instance.Draw(content.P4Control);
            Renderer.Instance.Draw(content.P1Name);
            Renderer.Instance.Draw(content.P2Name);
            Renderer.Instance.Draw(content.P3Name);
            Renderer.Instance.Draw(content.P4Name);
            Renderer.Instance.Draw(content.RoundTimeLine);
            Renderer.Instance.Draw(content.NumberOfRoundLine);
            Renderer.Instance.Draw(content.SetLine);
            Renderer.Instance.Draw(content.RoundTime);
            Renderer.Instance.Draw(content.NumberOfRound);
            Renderer.Instance.Draw(content.Set);
            Renderer.Instance.Draw(content.setNumberOfRound1);
            Renderer.Instance.Draw(content.setNumberOfRound2);
            Renderer.Instance.Draw(content.setNumberOfRound3);
            Renderer.Instance.Draw(content.Seconds);

            // The YBuy prompt is drawn only in trial mode, at the scale animated by
            // UpdateActiveState.
            if (CoreNS.Setting.Instance.IsTrialMode)
            {
                Renderer.Instance.Draw(content.YBuy, content.YBuy.Scale);
            }
            Renderer.Instance.Draw(content.StartLine);
        }

        public override void ExitActiveState()
        {
            base.ExitActiveState();
        }

        public override void EnterInactiveState()
        {
            base.EnterInactiveState();
        }

        public override void UpdateInactiveState()
        {
            base.UpdateInactiveState();
        }

        public override void DrawInactiveState()
        {
            base.DrawInactiveState();
        }


        public override void ExitInactiveState()
        {
            base.ExitInactiveState();
        }

        public override void EnterTransitionInState()
        {
            // The values and highlight are refreshed before transition-in begins, so its first
            // frames do not show stale text. This requires the core to be registered already, and
            // player names are not refreshed here.
            UpdateSet();
            UpdateRoundTime();
            UpdateNumberOfRound();
            UpdateSelectedLine();
            base.EnterTransitionInState();
        }

        public override void UpdateTransitionInState()
        {
            base.UpdateTransitionInState();
        }

        public override void DrawTransitionInState()
        {
            base.DrawTransitionInState();
        }

        public override void ExitTransitionInState()
        {
            base.ExitTransitionInState();
        }

        public override void EnterTransitionOutState()
        {
            base.EnterTransitionOutState();
        }

        public override void UpdateTransitionOutState()
        {
            base.UpdateTransitionOutState();
        }

        public override void DrawTransitionOutState()
        {
            base.DrawTransitionOutState();
        }

        public override void ExitTransitionOutState()
        {
            // The next screen and its state are set before the loading screen is queued, so both
            // are in place when that screen is added.
            ScreenM.Instance.NextScreenToShow = "HowToPlayScreen";
            ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;
            var msg1 = new MsgNS.MsgAddScreen(ScreenFTY.Instance.LoadingScreen(), 0);
            MsgNS.TriggerM.Instance.AddMsg(msg1);

            // The settings core is deleted by message once transition-out finishes, so Core must
            // not be read after that message is handled.
            var msg2 = new MsgNS.MsgDeleteCore(CoreKey, 0);
            MsgNS.TriggerM.Instance.AddMsg(msg2);
            base.ExitTransitionOutState();
        }

        void HandlingInavlidTrialStartGame(MsgNS.Msg msg)
        {
            // Enlarges the prompt to 1.2, and UpdateActiveState then shrinks it back to 1 while in
            // trial mode.
            content.YBuy.Scale = 1.2f;
        }
    }
}
