/*
 * Single screen manager that owns the camera, the clear color and a dictionary of screens keyed by
 * string. Add and delete requests arriving through TriggerM are passed to a ScreenMSMachine, which
 * starts in ScreenMScreenDictionaryUnusedS. Change-state requests are handled here: a known key
 * has its screen's state changed at once, and an unknown key is re-queued with a delay up to a
 * limit. Update and Draw only forward to the state machine. NextScreenToShow and its state form a
 * shared slot that screens set before moving on.
 */
using System.Collections.Generic;
using GameEngine.FTYNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameEngine.MsgNS;

namespace GameEngine.ScreenNS
{
    public sealed class ScreenM
    {
        // variables
        public Camera camera;
        ScreenMSMachine stateMachine;
        Dictionary<string, Screen> screenDictionary;
        string nextScreenToShow;
        ScreenS nextScreenToShowState;
        Color clearColor;

        // properties
        public ScreenMSMachine StateMachine
        {
            get { return stateMachine; }
            set { stateMachine = value; }
        }
        public Dictionary<string, Screen> ScreenDictionary
        {
            get { return screenDictionary; }
            set { screenDictionary = value; }
        }
        public string NextScreenToShow
        {
            get { return nextScreenToShow; }
            set { nextScreenToShow = value; }
        }
        public ScreenS NextScreenToShowState
        {
            get { return nextScreenToShowState; }
            set { nextScreenToShowState = value; }
        }
        public static Point ScreenResolution
        {
            get
            {
                return GraphicsDeviceF.Instance.ScreenResolution;
            }
        }
        public static Point MiddleScreenPosition
        {
            get
            {
                // Integer halves of the viewport: a 1280 by 720 viewport gives (640, 360).
                return new Point(Viewport.Width / 2, Viewport.Height / 2);
            }
        }
        public static Viewport Viewport
        {
            get
            {
                return GraphicsDeviceF.Instance.Viewport;
            }
        }
        public static Rectangle LowResolutionScreenBounds
        {
            get
            {
                // we often use the low resolution target for rendering. Because of this, we end
                // up with black bars on all sides. We need to exclude the black bars when we
                // consider mouse input or the target might not appear to be under the mouse when
                // we might expect.
                Vector2 extraPadding = new Vector2(60, 0);
                // Only the sides are trimmed, because the vertical padding is 0. A 1280 by 720
                // viewport at the origin gives a rectangle at (60, 0) sized 1160 by 720.
                return new Rectangle((int)(Viewport.Bounds.Left + extraPadding.X),
                                     (int)(Viewport.Bounds.Top + extraPadding.Y),
                                     (int)(Viewport.Bounds.Width - 2 * extraPadding.X),
                                     (int)(Viewport.Bounds.Height - 2 * extraPadding.Y));
            }
        }
        public Color ClearColor
        {
            get { return clearColor; }
            set { clearColor = value; }
        }

        // singleton pattern
        public static readonly ScreenM Instance = new ScreenM();

        /// <summary>
        /// The constructor touches Game.Instance and GraphicsDeviceF, so Instance must first be
        /// read after both are usable. It sizes the window to 1280 by 720 and turns off the fixed
        /// time step, so updates follow the frame rate. It queues the initial screen as a message
        /// rather than adding it directly.
        /// </summary>
        private ScreenM()
        {
            // variables
            ClearColor = Color.Black;

            StateMachine = new ScreenMSMachine(this);
            StateMachine.CurrentState = ScreenMScreenDictionaryUnusedS.Instance;

            camera = new Camera();

            ChangeWindowSize(1280, 720);

            Game.Instance.IsFixedTimeStep = false;

            Game.Instance.Window.Title = "Audio Challenge";
            
            // register actions on Msg
            ScreenDictionary = new Dictionary<string, Screen>();
            // The dictionary is created before the handlers are registered, so a dispatched
            // message always finds it.
            MsgNS.TriggerM.Instance.RegisterActionOnMsg(typeof(MsgNS.MsgDeleteScreen), HandleMsgDeleteScreen);    
            MsgNS.TriggerM.Instance.RegisterActionOnMsg(typeof(MsgNS.MsgAddScreen), HandleMsgAddScreen);    
            MsgNS.TriggerM.Instance.RegisterActionOnMsg(typeof(MsgNS.MsgChangeScreenS), HandleMsgChangeScreenState);    

            // Initial Screens
            MsgNS.TriggerM.Instance.AddMsg(new MsgNS.MsgAddScreen(ScreenFTY.Instance.InitialScreen(), 0));

            // start screen
            NextScreenToShow = ""; 
            NextScreenToShowState = ScreenTransitionInS.Instance;
        }

        public void ChangeWindowSize(int sizeX, int sizeY)
        {
            GraphicsDeviceF.Instance.ChangeWindowSize(sizeX, sizeY);
        }



        private void HandleMsgAddScreen(MsgNS.Msg msg)
        {
            StateMachine.HandleMsgAddScreen(msg);
        }
        private void HandleMsgDeleteScreen(MsgNS.Msg msg)
        {
            StateMachine.HandleMsgDeleteScreen(msg);
        }
        /// <summary>
        /// If the message's screen is not in the dictionary yet, the message is retried later
        /// instead of dropped, until the handling count limit is reached.
        /// </summary>
        private void HandleMsgChangeScreenState(MsgNS.Msg msg)
        {
            var msgChangeScreenState = msg as MsgNS.MsgChangeScreenS;
            // if Screen exists
            if (ScreenDictionary.ContainsKey(msgChangeScreenState.ScreenKey))
            {
                ScreenDictionary[msgChangeScreenState.ScreenKey].StateMachine.ChangeState(msgChangeScreenState.ScreenS);
            }
            // if Screen doesn't exits
            else
            {
                if (HandlingCountExceded(msg) == false)
                {   
                    Resend(msg);
                }
            }
        }
        static private void Resend(Msg msg)
        {
            // The dispatch time becomes the current total elapsed time in milliseconds plus the
            // resend delay, and the handling count grows by one on each resend.
            msg.DipatchTimeInMiliseconds = (int)TimeNS.Time.Instance.TotalElapsedTime.TotalMilliseconds + TriggerM.ResendDelayInMilliseconds;
            msg.HandlingCount++;
            TriggerM.Instance.AddMsg(msg);
        }
        static private bool HandlingCountExceded(Msg msg)
        {
            // A message with a handling count of 50 or more is dropped without notice. If the
            // count starts at 0, a change request for a missing screen is resent 50 times,
            // spanning about 50 resend delays.
            return msg.HandlingCount >= 50;
        }


        public void Update()
        {
            StateMachine.Update();
        }
        public void Draw()
        {
            StateMachine.Draw();
        }
    }
}
