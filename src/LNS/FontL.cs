namespace GameEngine.LNS
{
    using Microsoft.Xna.Framework.Graphics;
    using GameEngine.ContentNS;

    /// <summary>
    /// The font library. This is where fonts are moved to a central location 
    /// for easier handling. How it works is that all new fonts are loaded into the ContentP and then
    /// passed to the library to be distributed. Fonts within the library are treated as constants and 
    /// no changed unless for internal library related issues. Styles are standard, Bold, Italic etc.
    /// This is not a manager but a singleton container used for storage.
    /// </summary>
    internal sealed class FontL
    {
        /// <summary>
        /// {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary>
        private SpriteFont arial20;

        /// <summary>
        /// {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary>
        private SpriteFont arial20B;

        /// <summary>
        /// {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary>
        private SpriteFont arial30;

        /// <summary>
        /// {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary>
        private SpriteFont arial40;
        
        /// <summary>
        /// {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary>
        private SpriteFont arial80;


        /// <summary>
        /// Gets or sets {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary> 
        public SpriteFont Arial20 
        {
            get
            {
                return this.arial20;
            }

            // The setter is internal so code outside the assembly reads the shared font but cannot
            // replace it; code inside can, and every user sees the change.
            internal set
            {
                this.arial20 = value;
            }
        }

        /// <summary>
        /// Gets or sets {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary> 
        public SpriteFont Arial20B
        {
            get
            {
                return this.arial20B;
            }

            // Same rule as Arial20: readable everywhere, replaceable only from within the
            // assembly.
            internal set
            {
                this.arial20B = value;
            }
        }

        /// <summary>
        /// Gets or sets {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary> 
        public SpriteFont Arial30 
        {
            get
            {
                return this.arial30;
            }

            // Same rule as Arial20: readable everywhere, replaceable only from within the
            // assembly.
            internal set
            {
                this.arial30 = value;
            }
        }

        /// <summary>
        /// Gets or sets {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary> 
        public SpriteFont Arial40
        {
            get
            {
                return this.arial40;
            }

            // Same rule as Arial20: readable everywhere, replaceable only from within the
            // assembly.
            internal set
            {
                this.arial40 = value;
            }
        }

        /// <summary>
        /// Gets or sets {~---Font Name <See cref="string"/>---~} {~---Size <see cref="int"/>---~} {~---Bold/Italic/Regular <see cref="string"/>---~}.
        /// </summary> 
        public SpriteFont Arial80
        {
            get
            {
                return this.arial80;
            }

            // Same rule as Arial20: readable everywhere, replaceable only from within the
            // assembly.
            internal set
            {
                this.arial80 = value;
            }
        }

        /// <summary>
        /// An instance of this class used across the game engine.
        /// </summary>
        public static readonly FontL Instance = new FontL();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FontL"/> class.
        /// </summary>
        private FontL()
        {
            // Fonts are loaded once, when Instance is first created; ContentP.Instance must
            // already be able to load content by then, or the static initializer fails and FontL
            // cannot be used at all.
            this.LoadContent();
        }

        /// <summary>
        /// Loads the library.
        /// </summary>
        private void LoadContent()
        {
            // Each name must match a font asset known to ContentP; a missing asset makes
            // construction of the singleton fail.
            this.Arial20 = ContentP.Instance.Font("Arial20");
            this.Arial20B = ContentP.Instance.Font("Arial20B");
            this.Arial30 = ContentP.Instance.Font("Arial30");
            this.Arial40 = ContentP.Instance.Font("Arial40");
            this.Arial80 = ContentP.Instance.Font("Arial80");
        }
    }
}
