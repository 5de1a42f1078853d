namespace GameEngine.MsgNS
{
    using GameEngine.CoreNS;
    /// <summary>
    /// A message intended for S:M. This message has information to change a core state.
    /// </summary>
    internal class MsgChangeCoreS : Msg
    {
        /// <summary>
        /// Core key.
        /// </summary>
        private string coreKey;

        /// <summary>
        /// The state to which the core belong.
        /// </summary>
        private CoreS coreS;

        /// <summary>
        /// Gets the core associated with this message.
        /// </summary>
        public string CoreKey
        {
            get
            {
                return this.coreKey;
            }

            // Only code in this assembly can change the key after construction.
            internal set
            {
                this.coreKey = value;
            }
        }

        /// <summary>
        /// Gets the core state to change to.
        /// </summary>
        public CoreS CoreS
        {
            get
            {
                return this.coreS;
            }

            // Only code in this assembly can change the target state after construction.
            internal set
            {
                this.coreS = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MsgChangeCoreS"/> class.
        /// </summary>
        /// <param name="core">The core key.</param>
        /// <param name="coreS">The core state.</param>
        /// <param name="dipatchTimeInMiliseconds">Message dispatch time in mili seconds.</param>
        public MsgChangeCoreS(string core, CoreS coreS, int dipatchTimeInMiliseconds)
            : base(dipatchTimeInMiliseconds)
        {
            // The key and state are stored as given; neither is checked for null here.
            this.CoreKey = core;
            this.CoreS = coreS;
        }
    }
}
