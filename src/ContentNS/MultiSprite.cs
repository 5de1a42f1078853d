namespace GameEngine.ContentNS
{
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// She consists of a list of one or more ComplexSprite object. A multi sprite is a sprite containing many complex sprites.
    /// </summary>
    public class MultiSprite
        : Sprite
    {
        /// <summary>
        /// This list is a collection of complex sprites.
        /// </summary>
        private List<ComplexSprite> complexSprites;

        /// <summary>
        /// Get or set the complex sprites.
        /// </summary>
        public List<ComplexSprite> ComplexSprites
        {
            get
            {
                return this.complexSprites;
            }

            set
            {
                this.complexSprites = value;
            }  
        }

        /// <summary>
        /// Initializes a new member of the <c>MultiSprite</c> class.
        /// </summary>
        public MultiSprite()
            : base()
        {
            // The list is created here so AddSprite and RemoveSprite work on a new sprite;
            // assigning null through ComplexSprites later would make both throw.
            this.ComplexSprites = new List<ComplexSprite>();
        }

        /// <summary>
        /// Add the given complex sprite to the complex sprite collection.
        /// </summary>
        /// <param name="sprite">The complex sprite to add.</param>
        public void AddSprite(ComplexSprite sprite)
        {
            // Duplicates are not checked, so the same complex sprite can appear more than once.
            this.ComplexSprites.Add(sprite);
        }

        /// <summary>
        /// Remove the given complex sprite from the complex sprite collection.
        /// </summary>
        /// <param name="sprite">The complex sprite to remove.</param>
        public void RemoveSprite(ComplexSprite sprite)
        {
            // Only the first matching entry is removed; a sprite not in the list is ignored
            // without error.
            this.ComplexSprites.Remove(sprite);
        }
    }
}
