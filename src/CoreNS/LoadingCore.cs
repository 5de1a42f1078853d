using GameEngine.MsgNS;
using GameEngine.ScreenNS;

namespace GameEngine.CoreNS
{
    /// <summary>
    /// Loads the cores and screens it is handed, through the message queue: each one is
    /// initialised, has its content loaded and is then added to CoreM or ScreenM. A loaded screen
    /// stays inactive until the loading screen shows it.
    /// </summary>
    public sealed class LoadingCore
    {
        public static readonly LoadingCore Instance = new LoadingCore();

        /// <summary>
        /// Loads asked for whose message has not been handled yet.
        /// </summary>
        private int LoadsPending { get; set; }

        public bool IsThereSomethingLoading
        {
            get { return LoadsPending > 0; }
        }

        private LoadingCore()
        {
            LoadsPending = 0;
            TriggerM.Instance.RegisterActionOnMsg(typeof(MsgLoadCore), HandleMsgLoadCore);
            TriggerM.Instance.RegisterActionOnMsg(typeof(MsgLoadScreen), HandleMsgLoadScreen);
        }

        public void Load(Core core)
        {
            LoadsPending += 1;
            TriggerM.Instance.AddMsg(new MsgLoadCore(core, 0));
        }

        public void Load(Screen screen)
        {
            LoadsPending += 1;
            TriggerM.Instance.AddMsg(new MsgLoadScreen(screen, 0));
        }

        private void HandleMsgLoadCore(Msg msg)
        {
            Core core = ((MsgLoadCore)msg).CoreToLoad;
            // Initialize sets the key that CoreM files the core under.
            core.Initialize();
            core.LoadContent();
            TriggerM.Instance.AddMsg(new MsgAddCore(core, 0));
            LoadsPending -= 1;
        }

        private void HandleMsgLoadScreen(Msg msg)
        {
            Screen screen = ((MsgLoadScreen)msg).ScreenToLoad;
            screen.Initialize();
            screen.LoadContent();
            TriggerM.Instance.AddMsg(new MsgAddScreen(screen, 0));
            LoadsPending -= 1;
        }
    }
}
