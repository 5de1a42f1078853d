/*
 * Shows the score table between rounds. Each active-state update copies two things into text
 * labels: the points earned from the ScoreCore and the running totals from the GameCore. Drawing
 * adds a plus sign and the earned points only for players who earned some. Entering the active
 * state caches the GameCore and sends a message asking for the ScoreCore to become active. When
 * the fade-out ends, the exit step picks the next screen, queues a loading screen and deletes the
 * cores no longer needed.
 */
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.DictionaryNS;
using GameEngine.GeomNS;
using GameEngine.MsgNS;
using GameEngine.RendererNS;

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.ScreenNS {
    class ScoreScreen : Screen {
        private SimpleSprite popup;
        private ScoreScreenContent content;

        private GameCore gameCore;

        public ScoreScreen() { }

        public override void Initialize() {
            base.Initialize();
            AfterTransitionOut = ScreenAfterTransitionOut.Delete;
            // Set after base.Initialize. Because AfterTransitionOut is Delete, the base fade-out
            // puts this Key in the MsgDeleteScreen it sends.
            Key = "ScoreScreen";
        }

        public override void LoadContent() {
            // The popup and all label sprites are built here, so LoadContent must run before any
            // update or draw.
            popup = FTYNS.SpriteFTY.Instance.Popup();
            content = new ScoreScreenContent();
        }

        public override void EnterActiveState() {
            // Cached for UpdateActiveState, which reads the totals every frame and depends on this
            // being set first.
            gameCore = (GameCore)CoreM.Instance.GetCore("GameCore");

            // Queued with zero delay. Update and draw look up the ScoreCore by key each frame, so
            // a core must be registered as "ScoreCore".
            MsgChangeCoreS msgChangeCore = new MsgChangeCoreS("ScoreCore", CoreActiveS.Instance, 0);
            TriggerM.Instance.AddMsg(msgChangeCore);

            base.EnterActiveState();
        }

        public override void UpdateActiveState() {
            ScoreCore score = (ScoreCore)CoreM.Instance.GetCore("ScoreCore");
            // Labels are refreshed every frame, so changes in either core show on the next draw.
            content.PointsEarned1.String = score.Player1PointEarned.ToString();
            content.PointsEarned2.String = score.Player2PointEarned.ToString();
            content.PointsEarned3.String = score.Player3PointEarned.ToString();
            content.PointsEarned4.String = score.Player4PointEarned.ToString();
            content.Player1Score.String = gameCore.PlayerOneScore.ToString();
            content.Player2Score.String = gameCore.PlayerTwoScore.ToString();
            content.Player3Score.String = gameCore.PlayerThreeScore.ToString();
            content.Player4Score.String = gameCore.PlayerFourScore.ToString();
            base.UpdateActiveState();
        }

        public override void DrawActiveState() {
            ScoreCore score = (ScoreCore)CoreM.Instance.GetCore("ScoreCore");
            Renderer.Instance.Draw(content.Background);
            Renderer.Instance.Draw(content.Score);
            Renderer.Instance.Draw(content.First);
            Renderer.Instance.Draw(content.Second);
            Renderer.Instance.Draw(content.Third);
            Renderer.Instance.Draw(content.Fourth);
            Renderer.Instance.Draw(content.PlayerOne);
            Renderer.Instance.Draw(content.PlayerTwo);
            Renderer.Instance.Draw(content.PlayerThree);
            Renderer.Instance.Draw(content.PlayerFour);
            Renderer.Instance.Draw(content.Player1Score);
            Renderer.Instance.Draw(content.Player2Score);
            Renderer.Instance.Draw(content.Player3Score);
            Renderer.Instance.Draw(content.Player4Score);
            Renderer.Instance.Draw(content.Points1);
            Renderer.Instance.Draw(content.Points2);
            Renderer.Instance.Draw(content.Points3);
            Renderer.Instance.Draw(content.Points4);
            // The plus sign and earned points appear only for a positive gain; a player with 0
            // shows only the fixed labels and total.
            if (score.Player1PointEarned > 0) {
                Renderer.Instance.Draw(content.Plus1);
                Renderer.Instance.Draw(content.PointsEarned1);
            }
            if (score.Player2PointEarned > 0) {
                Renderer.Instance.Draw(content.Plus2);
                Renderer.Instance.Draw(content.PointsEarned2);
            }
            if (score.Player3PointEarned > 0) {
                Renderer.Instance.Draw(content.Plus3);
                Renderer.Instance.Draw(content.PointsEarned3);
            }
            if (score.Player4PointEarned > 0) {
                Renderer.Instance.Draw(content.Plus4);
                Renderer.Instance.Draw(content.PointsEarned4);
            }

            // The popup is drawn last so it sits over the table; whether it shows depends on the
            // ScoreCore flag.
            if (score.isPopupActive) Renderer.Instance.Draw(popup);
        }

        /// <summary>
        /// This and the following overrides through DrawTransitionOutState only defer to Screen,
        /// which runs the cover fade.
        /// </summary>
        public override void ExitActiveState() {
            base.ExitActiveState();
        }

        public override void EnterInactiveState() {
            base.EnterInactiveState();
        }

        public override void UpdateInactiveState() {
            base.UpdateInactiveState();
        }

        public override void DrawInactiveState() {
            base.DrawInactiveState();
        }

        public override void ExitInactiveState() {
            base.ExitInactiveState();
        }

        public override void EnterTransitionInState() {
            base.EnterTransitionInState();
        }

        public override void UpdateTransitionInState() {
            base.UpdateTransitionInState();
        }

        public override void DrawTransitionInState() {
            base.DrawTransitionInState();
        }

        public override void ExitTransitionInState() {
            base.ExitTransitionInState();
        }

        public override void EnterTransitionOutState() {
            base.EnterTransitionOutState();
        }

        public override void UpdateTransitionOutState() {
            base.UpdateTransitionOutState();
        }

        public override void DrawTransitionOutState() {
            base.DrawTransitionOutState();
        }

        /// <summary>
        /// Runs when the fade-out ends, so the next screen is chosen only after this one is fully
        /// covered. The GameCore fetched here is used only when not returning to the main menu.
        /// </summary>
        public override void ExitTransitionOutState() {
            GameCore core = (GameCore)CoreM.Instance.GetCore("GameCore");
            ScoreCore score = (ScoreCore)CoreM.Instance.GetCore("ScoreCore");

            // Returning to the main menu queues a loading screen with the main menu as the next
            // screen, and deletes both the GameCore and the ScoreCore.
            if (score.goToMain) {
                MsgAddScreen msgLoadingScreen = new MsgAddScreen(FTYNS.ScreenFTY.Instance.LoadingScreen(), 0);
                TriggerM.Instance.AddMsg(msgLoadingScreen);
                ScreenM.Instance.NextScreenToShow = "MainMenuScreen";
                ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;

                MsgDeleteCore msgDeleteGameCore = new MsgDeleteCore("GameCore", 0);
                TriggerM.Instance.AddMsg(msgDeleteGameCore);

                MsgDeleteCore msgDeleteScoreCore = new MsgDeleteCore("ScoreCore", 0);
                TriggerM.Instance.AddMsg(msgDeleteScoreCore);
            }
            else {
                // Otherwise the GameCore is kept. After the last round the final score screen
                // follows; else the round screen follows, with the round index advanced here
                // first.
                if (core.IsLastRoundDone()) {
                    ScreenM.Instance.NextScreenToShow = "FinalScoreScreen";
                    ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;
                }
                else {
                    ScreenM.Instance.NextScreenToShow = "RoundScreen";
                    ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;
                    core.CurrentRoundIndex++;
                }

                // Queued in both remaining outcomes, after NextScreenToShow and its entry state
                // are set.
                MsgAddScreen msgLoadingScreen = new MsgAddScreen(FTYNS.ScreenFTY.Instance.LoadingScreen(), 0);
                TriggerM.Instance.AddMsg(msgLoadingScreen);

                // Only the ScoreCore is deleted here, so the totals and round index in the
                // GameCore stay available.
                MsgDeleteCore msgDeleteScoreCore = new MsgDeleteCore("ScoreCore", 0);
                TriggerM.Instance.AddMsg(msgDeleteScoreCore);
            }
            
            // Called after the messages are queued; the base then sets the cover fully opaque.
            base.ExitTransitionOutState();
        }
    }
}
