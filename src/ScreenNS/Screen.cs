/*
 * Base for screens. Update and Draw are passed to a state machine that starts, and records its
 * previous state, as inactive; the per-state hooks hold what each state does, and subclasses
 * override the ones they need. Transitions fade a full-viewport black cover by changing only its
 * alpha by FadingSpeed per update, with the active content drawn beneath it. Initialize creates
 * the cover, so it must run before any transition. After a fade-out, AfterTransitionOut decides
 * whether the screen becomes active again, idles or asks to be deleted by its Key.
 */
using GameEngine.ContentNS;
using GameEngine.DictionaryNS;
using GameEngine.GeomNS;
using GameEngine.MsgNS;
using GameEngine.RendererNS;
using Microsoft.Xna.Framework;

namespace GameEngine.ScreenNS {
    public abstract class Screen : DictionaryObject {

        /// <summary>
        /// Delete and Idle both leave the screen inactive after fading out, but only Delete also
        /// sends a MsgDeleteScreen. Active makes the screen active again.
        /// </summary>
        public enum ScreenAfterTransitionOut { Delete, Active, Idle };

        ScreenSMachine stateMachine;
        SimpleSprite cover;
        /// <summary>
        /// Alpha step per update; with the default of 15, a full fade takes 17 updates.
        /// </summary>
        byte fadingSpeed;
        byte opaqueColor;
        byte transparentColor;
        ScreenAfterTransitionOut afterTransitionOut;


        public ScreenSMachine StateMachine {
            get => stateMachine;
            set => stateMachine = value;
        }

        public SimpleSprite Cover {
            get => cover;
            set => cover = value;
        }

        public byte FadingSpeed {
            get => fadingSpeed;
            set => fadingSpeed = value;
        }

        public byte OpaqueColor {
            get => opaqueColor;
            set => opaqueColor = value;
        }

        public byte TransparentColor {
            get => transparentColor;
            set => transparentColor = value;
        }

        public ScreenAfterTransitionOut AfterTransitionOut {
            get => afterTransitionOut;
            set => afterTransitionOut = value;
        }

        protected Screen() {
            StateMachine = new ScreenSMachine (this);
            StateMachine.CurrentState = ScreenInactiveS.Instance;
            StateMachine.PreviousState = ScreenInactiveS.Instance;
        }

        public virtual void Initialize() {
            TransparentColor = 0x00;
            OpaqueColor = 0xFF;

            AfterTransitionOut = ScreenAfterTransitionOut.Delete;

            FadingSpeed = 15;

            Cover = new SimpleSprite();
            Cover.Appearance = new SimpleSpriteAppearance();
            Cover.Appearance.Color = Color.Black;
            // The cover spans the whole viewport and uses the "Blank" texture tinted black.
            // ScreenM.Viewport and that content must be ready before Initialize.
            Cover.BoundingRectangle = new ExtendedRectangle (ScreenM.Viewport.Bounds);
            Cover.Rotation = 0.0F;
            Cover.Appearance.Texture = ContentP.Instance.Sprite ("Blank");
        }

        public virtual void LoadContent() { }

        public virtual void Destructor() { }

        public virtual void Update() {
            StateMachine.Update();
        }

        public virtual void Draw() {
            StateMachine.Draw();
        }


        public virtual void EnterActiveState() { }
        public virtual void UpdateActiveState() { }
        public virtual void DrawActiveState() { }
        public virtual void ExitActiveState() { }

        public virtual void EnterInactiveState() { }
        public virtual void UpdateInactiveState() { }
        public virtual void DrawInactiveState() { }
        public virtual void ExitInactiveState() { }

        /// <summary>
        /// A fade-in always starts from 0xFF, not from OpaqueColor.
        /// </summary>
        public virtual void EnterTransitionInState() {
            var color = Cover.Appearance.Color;
            color.A = 0xFF;
            Cover.Appearance.Color = color;
        }

        public virtual void UpdateTransitionInState() {

            // The guard keeps the byte from wrapping below zero. With speed 15, alpha goes 255,
            // 240, and so on down to 15. At 15 the test fails, so alpha is set to 0 and the screen
            // turns active on the 17th update.
            if (Cover.Appearance.Color.A > FadingSpeed) {
                var color = Cover.Appearance.Color;
                color.A -= FadingSpeed;
                Cover.Appearance.Color = color;
            }
            else {
                var color = Cover.Appearance.Color;
                color.A = 0x00;
                Cover.Appearance.Color = color;

                StateMachine.ChangeState (ScreenActiveS.Instance);
            }
        }

        public virtual void DrawTransitionInState() {
            // The active content is drawn first so the cover darkens it from above.
            DrawActiveState();
            Renderer.Instance.Draw (Cover);
        }

        public virtual void ExitTransitionInState() {
            var color = Cover.Appearance.Color;
            color.A = TransparentColor;
            Cover.Appearance.Color = color;
        }

        public virtual void EnterTransitionOutState() {
            var color = Cover.Appearance.Color;
            color.A = TransparentColor;
            Cover.Appearance.Color = color;
        }

        public virtual void UpdateTransitionOutState() {
            // The limit is computed as an int, and the guard keeps the byte below OpaqueColor.
            // From 0 with speed 15, alpha climbs to 240, where the test fails. Alpha is then set
            // to 255 and the after-fade action runs.
            if (Cover.Appearance.Color.A < OpaqueColor - FadingSpeed) {
                var color = Cover.Appearance.Color;
                color.A += FadingSpeed;
                Cover.Appearance.Color = color;
            }
            else {
                var color = Cover.Appearance.Color;
                color.A = OpaqueColor;
                Cover.Appearance.Color = color;

                switch (AfterTransitionOut) {
                    case ScreenAfterTransitionOut.Active: StateMachine.ChangeState (ScreenActiveS.Instance); break;
                    case ScreenAfterTransitionOut.Delete:
                        StateMachine.ChangeState (ScreenInactiveS.Instance);
                        // The delete request carries this screen's Key and is queued with the
                        // TriggerM resend delay.
                        TriggerM.Instance.AddMsg (new MsgDeleteScreen (Key, TriggerM.ResendDelayInMilliseconds));
                        break;
                    case ScreenAfterTransitionOut.Idle: StateMachine.ChangeState (ScreenInactiveS.Instance); break;
                    // Any unlisted value is treated like Delete.
                    default:
                        StateMachine.ChangeState (ScreenInactiveS.Instance);
                        TriggerM.Instance.AddMsg (new MsgDeleteScreen (Key, TriggerM.ResendDelayInMilliseconds));
                        break;
                }
            }
        }

        public virtual void DrawTransitionOutState() {
            DrawActiveState();
            Renderer.Instance.Draw (Cover);
        }

        /// <summary>
        /// Leaving the fade-out keeps the cover fully opaque, while leaving the fade-in makes it
        /// transparent.
        /// </summary>
        public virtual void ExitTransitionOutState() {
            var color = Cover.Appearance.Color;
            color.A = OpaqueColor;
            Cover.Appearance.Color = color;
        }
    }
}
