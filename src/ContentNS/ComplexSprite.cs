/*
 * Holds a Sprite made of an ordered list of SimpleSprite parts. Every constructor starts the list
 * empty, and the copy constructor fills it by passing each part of the source, in order, through
 * AddSprite.
 */
using System.Collections.Generic;

namespace GameEngine.ContentNS
{
    /// <summary>
    ///  <para> ComplexSprite is Sprite Interface that split into several SimpleSprites </para>
    /// </summary>
    public class ComplexSprite : Sprite
    {

        public List<SimpleSprite> SimpleSprites { get; internal set; }

        public ComplexSprite()
        {
            SimpleSprites = new List<SimpleSprite>();
        }

        public ComplexSprite(Sprite sprite)
        {
            SimpleSprites = new List<SimpleSprite>();
        }

        public ComplexSprite(ComplexSprite complexSprite)
        {
            SimpleSprites = new List<SimpleSprite>();
            foreach (SimpleSprite sprite in complexSprite.SimpleSprites)
            {
                AddSprite(sprite);
            }
        }

        public void AddSprite(SimpleSprite sprite)
        {
            SimpleSprites.Add(sprite);
        }

        public void RemoveSprite(SimpleSprite sprite)
        {
            // List.Remove drops only the first matching entry, so a part that was added twice
            // stays in the list once.
            SimpleSprites.Remove(sprite);
        }
    }
}
